/*
 * Pressure button toggled by each collision with a Player-tagged object. While on, Update eases it
 * 0.2 units below its starting local height, and while off eases it back up; each state sets
 * bloqueio active or inactive, with desativado swapping which is which. A temporizado button also
 * plays its AudioSource and runs Tempo, which switches it off after tempo seconds plus 0.6.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class botao : MonoBehaviour
{
	public bool desativado;
	public GameObject bloqueio;
	public AudioClip som;
	public bool temporizado;
	public int tempo;
	public AudioClip buzzer;
	/// <summary>
	/// Set while Tempo runs: stops a second Tempo from starting, and keeps a timed button from
	/// rising if it is toggled off early.
	/// </summary>
	bool espera;
	float pos_inicial;
	bool ligado;
	public botao()
	{
		this.espera = false;
		this.ligado = false;
	}
	public virtual void Start()
	{
		this.pos_inicial = ((Component)this).transform.localPosition.y;
	}
	public virtual void OnCollisionEnter(Collision colisao)
	{
		if (colisao.collider.tag == "Player")
		{
			((Component)this).audio.PlayOneShot(this.som);
			this.ligado = !this.ligado;
		}
	}
	public virtual void Update()
	{
		if (this.ligado)
		{
			// Each frame covers deltaTime*10 of the remaining gap, about a sixth at 60 fps, so the
			// button slows as it nears the pressed height.
			float y=Mathf.Lerp(((Component)this).transform.localPosition.y, this.pos_inicial - 0.2f, Time.deltaTime * 10);
			Vector3 localPosition=((Component)this).transform.localPosition;
			localPosition.y = y;
			((Component)this).transform.localPosition = localPosition;
			if (this.desativado)
			{
				this.bloqueio.SetActive(true);
			}
			else
			{
				this.bloqueio.SetActive(false);
			}
			if (this.temporizado && !this.espera)
			{
				this.StartCoroutine(Tempo());
				((Component)this).audio.Play();
			}
		}
		else if (!this.temporizado || !this.espera)
		{
			float y=Mathf.Lerp(((Component)this).transform.localPosition.y, this.pos_inicial, Time.deltaTime * 3);
			Vector3 localPosition=((Component)this).transform.localPosition;
			localPosition.y = y;
			((Component)this).transform.localPosition = localPosition;
			if (this.desativado)
			{
				this.bloqueio.SetActive(false);
			}
			else
			{
				this.bloqueio.SetActive(true);
			}
		}
	}
	public virtual IEnumerator Tempo()
	{
		this.espera = true;
		yield return new WaitForSeconds(this.tempo);
		((Component)this).audio.Stop();
		((Component)this).audio.PlayOneShot(this.buzzer);
		yield return new WaitForSeconds(0.6f);
		this.ligado = false;
		this.espera = false;
	}
}
