/*
 * Fires laser projectiles from cano in an endless cycle: Update starts Dispara_Laser whenever
 * habilita is set, and the coroutine clears habilita before its first yield so only one cycle runs
 * at a time.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class ET : MonoBehaviour
{
	public GameObject cano;
	public GameObject laser;
	public AudioClip som;
	Animator anim;
	bool habilita;
	public ET()
	{
		this.habilita = true;
	}
	public virtual void Start()
	{
		this.anim = ((Animator)this.transform.GetComponent(typeof(Animator)));
	}
	public virtual void Update()
	{
		if (this.habilita)
		{
			this.StartCoroutine(Dispara_Laser());
		}
	}
	public virtual IEnumerator Dispara_Laser()
	{
		GameObject projetil=null;
		this.habilita = false;
		this.anim.SetBool("Dispara", true);
		((Component)this).audio.PlayOneShot(this.som);
		projetil = ((GameObject)UnityEngine.Object.Instantiate(this.laser, this.cano.transform.position, this.cano.transform.rotation));
		projetil.rigidbody.AddForce(this.cano.transform.forward * 200);
		UnityEngine.Object.Destroy(projetil, 5);
		yield return new WaitForSeconds(0.1f);
		this.anim.SetBool("Dispara", false);
		// Integer Random.Range excludes its upper bound, so the pause before the next shot is 2, 3
		// or 4 seconds.
		yield return new WaitForSeconds(UnityEngine.Random.Range(2, 5));
		this.habilita = true;
	}
}
