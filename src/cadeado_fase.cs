/*
 * Level lock: at Start it destroys itself when the saved fases value is at least num_fase.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class cadeado_fase : MonoBehaviour
{
	public int num_fase;
	public cadeado_fase()
	{
	}
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("fases") >= this.num_fase)
		{
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}
}
