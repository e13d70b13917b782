/*
 * Spawns clouds like cria_meteoros but without any force: a random prefab from nuvens at this
 * object's x and z, y within distancia either way, then a wait drawn from intervalo before dispara
 * lets Update start the next.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class cria_nuvens : MonoBehaviour
{
	public GameObject[] nuvens;
	public int distancia;
	public Vector2 intervalo;
	bool dispara;
	public cria_nuvens()
	{
		this.dispara = true;
	}
	public virtual void Update()
	{
		if (this.dispara)
		{
			this.StartCoroutine(Dispara());
		}
	}
	public virtual IEnumerator Dispara()
	{
		GameObject nuvem_atual=null;
		// Cleared before the first yield so Update cannot start a second spawn in the same cycle.
		this.dispara = false;
		nuvem_atual = ((GameObject)UnityEngine.Object.Instantiate(this.nuvens[UnityEngine.Random.Range(0, this.nuvens.Length)], new Vector3(((Component)this).transform.position.x, UnityEngine.Random.Range(((Component)this).transform.position.y - this.distancia, ((Component)this).transform.position.y + this.distancia), ((Component)this).transform.position.z), new Quaternion(0, 0, 0, 0)));
		yield return new WaitForSeconds(UnityEngine.Random.Range(this.intervalo.x, this.intervalo.y));
		this.dispara = true;
	}
}
