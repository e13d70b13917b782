/*
 * Each press of the L key sets save.fases to 60 and raises save.salvaFase.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class LibraFases : MonoBehaviour
{
	public LibraFases()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (Input.GetKeyDown("l"))
		{
			save.fases = 60;
			save.salvaFase = true;
		}
	}
}
