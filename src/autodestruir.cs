/*
 * Destroys its own GameObject tempo seconds after Awake; with the default 0 it goes within the
 * same frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class autodestruir : MonoBehaviour
{
	public float tempo;
	public autodestruir()
	{
		this.tempo = 0;
	}
	public virtual void Awake()
	{
		UnityEngine.Object.Destroy(((Component)this).gameObject, this.tempo);
	}
}
