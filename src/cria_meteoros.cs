/*
 * Spawns meteors in a loop: while dispara is set, Update starts Dispara, which clears the flag
 * first so only one runs, spawns a random prefab from meteoros at this object's x and z with y up
 * to distancia above or below, pushes it along -right with a force drawn from velocidade, then
 * re-arms after a wait drawn from intervalo.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class cria_meteoros : MonoBehaviour
{
	public GameObject[] meteoros;
	public Vector2 velocidade;
	public int distancia;
	public Vector2 intervalo;
	bool dispara;
	public cria_meteoros()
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
		GameObject meteoro_atual=null;
		this.dispara = false;
		meteoro_atual = ((GameObject)UnityEngine.Object.Instantiate(this.meteoros[UnityEngine.Random.Range(0, this.meteoros.Length)], new Vector3(((Component)this).transform.position.x, UnityEngine.Random.Range(((Component)this).transform.position.y - this.distancia, ((Component)this).transform.position.y + this.distancia), ((Component)this).transform.position.z), new Quaternion(0, 0, 0, 0)));
		meteoro_atual.rigidbody.AddForce(-((Component)this).transform.right * UnityEngine.Random.Range(this.velocidade.x, this.velocidade.y));
		yield return new WaitForSeconds(UnityEngine.Random.Range(this.intervalo.x, this.intervalo.y));
		this.dispara = true;
	}
}
