using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class c : MonoBehaviour
{
	/// <summary>
	/// Sets pause.tempo true and pause.pausado false; param is not read.
	/// </summary>
	public virtual void Despausar(string param)
	{
		pause.tempo = true;
		pause.pausado = false;
	}
}
