/*
 * Cannon the player enters and is fired from. OnTriggerEnter consumes the Player object, makes the
 * cannon opaque, sets rodar and applies its options: extinguisher refill, checkpoint, time bonus
 * and fuse. While pause.tempo is set, Update turns a loaded cannon, turns space or
 * dispara.pressionado into clique, clique into disparar, and disparar into a launched copy of
 * dave, then clears rodar until the next entry.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class canhao : MonoBehaviour
{
	Canhao estado;
	GameObject bola;
	Animator animator;
	GameObject spawnPoint;
	/// <summary>
	/// True for 0.4 seconds after each shot (see Disparo); Update ignores all input and pending
	/// shots while set.
	/// </summary>
	bool intervalo;
	public Transform canhaoChild;
	public Transform canhaoImg1;
	public Transform canhaoImg2;
	public Transform canhaoImg3;
	public bool gira;
	public bool invisivel;
	public bool recarga_extintor;
	public bool pavil;
	public float tempoPavil;
	public bool checkPoint;
	public GameObject dave;
	public float velocidade;
	public float forcaDisparo;
	public GameObject boca;
	public GameObject bonusTempo;
	public bool dispara_bolhas;
	public GameObject fumaca_azul;
	public GameObject bolhas;
	public AudioClip somDisparo;
	public AudioClip somEntrada;
	public AudioClip somEspecial;
	public canhao()
	{
		this.estado = new Canhao();
		this.gira = true;
	}
	public virtual void Start()
	{
		this.spawnPoint = GameObject.Find("SpawnPoint");
		this.animator = ((Animator)this.transform.GetComponent("Animator"));
		// An invisible cannon starts with its time bonus armed and its three images at alpha 0.01;
		// entry sets alpha back to 1.
		if (this.invisivel)
		{
			this.estado.bonus = true;
			float a=0.01f;
			Color color1=this.canhaoImg1.renderer.material.color;
			color1.a = a;
			this.canhaoImg1.renderer.material.color = color1;
			Color color2=this.canhaoImg2.renderer.material.color;
			color2.a = a;
			this.canhaoImg2.renderer.material.color = color2;
			Color color3=this.canhaoImg3.renderer.material.color;
			color3.a = a;
			this.canhaoImg3.renderer.material.color = color3;
		}
	}
	public virtual void OnTriggerEnter(Collider colisao)
	{
		if (colisao.tag == "Player")
		{
			controle.anula_extintor = true;
			GameObject bonus_atual=null;
			Color color1=this.canhaoImg1.renderer.material.color;
			color1.a = 1;
			this.canhaoImg1.renderer.material.color = color1;
			Color color2=this.canhaoImg2.renderer.material.color;
			color2.a = 1;
			this.canhaoImg2.renderer.material.color = color2;
			Color color3=this.canhaoImg3.renderer.material.color;
			color3.a = 1;
			this.canhaoImg3.renderer.material.color = color3;
			((Component)this).audio.PlayOneShot(this.somEntrada);
			// The entering Player object is destroyed; firing spawns a new one from dave.
			UnityEngine.Object.Destroy(colisao.gameObject);
			this.estado.rodar = true;
			SmoothFollow2D.target = ((Component)this).transform;
			controle.botaoReset.SetActive(false);
			if (this.recarga_extintor)
			{
				extintor.carga = 10;
				PlayerPrefs.SetInt("Extintor", 1);
			}
			// checkPoint is cleared on the first shot, so only the first entry moves SpawnPoint
			// here.
			if (this.checkPoint)
			{
				this.spawnPoint.transform.position = ((Component)this).transform.position;
				UnityEngine.Object.Instantiate(this.fumaca_azul, ((Component)this).transform.position, new Quaternion(0, 0, 0, 0));
			}
			daveScript.ligaTempo = false;
			// The bonus pays once: 10 added to tempo.startTime, a bonusTempo effect for 0.6
			// seconds, and daveEspecial set so the shot uses somEspecial.
			if (this.estado.bonus)
			{
				tempo.startTime += 10;
				bonus_atual = ((GameObject)UnityEngine.Object.Instantiate(this.bonusTempo, ((Component)this).transform.position, new Quaternion(0, 0, 0, 0)));
				UnityEngine.Object.Destroy(bonus_atual, 0.6f);
				this.estado.bonus = false;
				controle.daveEspecial = true;
			}
			if (this.pavil)
			{
				this.StartCoroutine(Pavil());
			}
		}
	}
	public virtual void Update()
	{
		if (pause.tempo)
		{
			if (!this.intervalo)
			{
				if (this.estado.rodar)
				{
					if (this.gira)
					{
						((Component)this).transform.Rotate(0, 0, -(this.velocidade * Time.deltaTime));
					}
					if (Input.GetKeyDown("space"))
					{
						this.estado.clique = true;
					}
					else if (dispara.pressionado && !this.intervalo)
					{
						this.estado.clique = true;
					}
				}
				if (this.estado.clique)
				{
					// Shots from a checkpoint cannon are not counted in estado.disparos, but
					// controle.disparos counts every shot.
					if (!this.checkPoint)
					{
						this.estado.disparos = this.estado.disparos + 1;
					}
					this.estado.disparar = true;
					this.estado.clique = false;
				}
				// A fuse shot from Pavil sets disparar directly, skipping the clique step, so it
				// adds to controle.disparos but not to estado.disparos.
				if (this.estado.disparar)
				{
					if (!this.intervalo)
					{
						controle.disparos++;
						if (controle.daveEspecial)
						{
							((Component)this).audio.PlayOneShot(this.somEspecial);
						}
						else
						{
							((Component)this).audio.PlayOneShot(this.somDisparo);
						}
						this.StartCoroutine(Disparo());
						// The new player is spawned at boca with a fixed rotation and pushed along
						// boca's up axis by forcaDisparo; daveScript.startTime takes the launch
						// time.
						this.bola = ((GameObject)UnityEngine.Object.Instantiate(this.dave, this.boca.transform.position, Quaternion.Euler(-90, 90, 0)));
						this.bola.rigidbody.AddForce(this.boca.transform.up * this.forcaDisparo);
						daveScript.ligaTempo = true;
						daveScript.startTime = Time.time;
						this.estado.disparar = false;
						// Clearing rodar stops rotation and input until the next entry and makes a
						// pending Pavil do nothing.
						this.estado.rodar = false;
						if (this.checkPoint)
						{
							this.checkPoint = false;
						}
						if (this.dispara_bolhas)
						{
							GameObject bolhas_atual=null;
							bolhas_atual = ((GameObject)UnityEngine.Object.Instantiate(this.bolhas, this.boca.transform.position, this.boca.transform.rotation));
							UnityEngine.Object.Destroy(bolhas_atual, 10);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Fuse: sets disparar tempoPavil seconds after entry, unless the cannon has fired since (rodar
	/// cleared) or intervalo is set at that moment.
	/// </summary>
	public virtual IEnumerator Pavil()
	{
		yield return new WaitForSeconds(this.tempoPavil);
		if (this.pavil && this.estado.rodar && !this.intervalo)
		{
			this.estado.disparar = true;
		}
	}
	/// <summary>
	/// The Disparo animator bool is on for the first 0.2 seconds and intervalo stays set for 0.4 in
	/// total; any pending clique is dropped at the start.
	/// </summary>
	public virtual IEnumerator Disparo()
	{
		this.animator.SetBool("Disparo", true);
		this.intervalo = true;
		this.estado.clique = false;
		yield return new WaitForSeconds(0.2f);
		this.animator.SetBool("Disparo", false);
		yield return new WaitForSeconds(0.2f);
		this.intervalo = false;
	}
}

/// <summary>
/// Per-cannon flags: rodar means loaded and turning, clique an input not yet handled, disparar a
/// shot due on the next eligible frame, disparos the non-checkpoint shot count, bonus an unclaimed
/// time bonus.
/// </summary>
[Serializable]public class Canhao
{
	public bool disparar;
	public bool clique;
	public bool rodar;
	public int disparos;
	public bool bonus;
	public Canhao()
	{
		this.disparar = false;
		this.clique = false;
		this.rodar = false;
		this.disparos = 0;
		this.bonus = false;
	}
}
