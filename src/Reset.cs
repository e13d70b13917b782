/*
 * Click and the left Alt key trigger the same reset, and only while pause.tempo is set: raise
 * Reset.reset, clear daveEspecial and daveScript.ligaTraco, hide the reset button and take one
 * life.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class Reset : MonoBehaviour
{
	static Reset()
	{
		Reset.reset = false;
	}
	[NonSerialized]public static bool reset;
	public Reset()
	{
	}
	public virtual void OnMouseDown()
	{
		if (pause.tempo)
		{
			Reset.reset = true;
			controle.daveEspecial = false;
			controle.botaoReset.SetActive(false);
			daveScript.ligaTraco = false;
			controle.vidas--;
		}
	}
	public virtual void Update()
	{
		if (Input.GetKeyDown("left alt"))
		{
			if (pause.tempo)
			{
				Reset.reset = true;
				controle.daveEspecial = false;
				controle.botaoReset.SetActive(false);
				daveScript.ligaTraco = false;
				controle.vidas--;
			}
		}
	}
}
