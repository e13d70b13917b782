using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The player object. The cannon sets ligaTempo at a shot and clears it on entry.
/// </summary>
[Serializable]public class daveScript : MonoBehaviour
{
	static daveScript()
	{
		daveScript.ligaTraco = false;
		daveScript.ligaTempo = false;
		daveScript.startTime = 0;
	}
	[NonSerialized]public static bool ligaTraco;
	[NonSerialized]public static bool ligaTempo;
	[NonSerialized]public static float startTime;
	public daveScript()
	{
	}
	public virtual void Start()
	{
		SmoothFollow2D.target = ((Component)this).transform;
	}
	public virtual void Update()
	{
		// The reset is handled first, so that the reset button it hid stays hidden.
		if (Reset.reset)
		{
			Reset.reset = false;
			daveScript.ligaTempo = false;
			((Component)this).transform.position = GameObject.Find("SpawnPoint").transform.position;
		}
		if (daveScript.ligaTempo)
		{
			controle.botaoReset.SetActive(true);
		}
	}
	public virtual void OnTriggerEnter(Collider colisao)
	{
		if (colisao.tag == "Finish")
		{
			controle.fim_especial = controle.daveEspecial;
			controle.fim = true;
		}
	}
}
