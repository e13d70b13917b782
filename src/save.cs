using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class save : MonoBehaviour
{
	static save()
	{
		save.fases = 0;
		save.salvaFase = false;
		save.estrelas = 0;
		save.salvaPontos = false;
	}
	[NonSerialized]public static int fases;
	[NonSerialized]public static bool salvaFase;
	[NonSerialized]public static int estrelas;
	[NonSerialized]public static bool salvaPontos;
	public save()
	{
	}
	/// <summary>
	/// Writes the raised values once. A star code of 0 (controle keeps a better stored code) is
	/// not written.
	/// </summary>
	public virtual void Update()
	{
		if (save.salvaFase)
		{
			PlayerPrefs.SetInt("fases", save.fases);
			save.salvaFase = false;
		}
		if (save.salvaPontos)
		{
			if (save.estrelas != 0)
			{
				PlayerPrefs.SetInt(Application.loadedLevel.ToString("D3"), save.estrelas);
			}
			save.estrelas = 0;
			save.salvaPontos = false;
		}
	}
}
