using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class extintor : MonoBehaviour
{
	static extintor()
	{
		extintor.carga = 10;
		extintor.ativo = false;
	}
	[NonSerialized]public static int carga;
	[NonSerialized]public static bool ativo;
	public extintor()
	{
	}
	/// <summary>
	/// The extinguisher is active once a recharge cannon has written PlayerPrefs Extintor 1.
	/// </summary>
	public virtual void Update()
	{
		extintor.ativo = PlayerPrefs.GetInt("Extintor") == 1;
	}
}
