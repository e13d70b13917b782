using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class totalEstrelas : MonoBehaviour
{
	static totalEstrelas()
	{
		totalEstrelas.total = 0;
	}
	[NonSerialized]public static int total;
	public totalEstrelas()
	{
	}
	/// <summary>
	/// Sums the stars of levels 1 up to, not including, fases. Saved codes 0 to 4 give 0, 1, 2, 2
	/// and 3 stars, as in contEstrelas.
	/// </summary>
	public virtual void Start()
	{
		int[] estrelas=new int[]{0, 1, 2, 2, 3};
		totalEstrelas.total = 0;
		for (int fase=1; fase < PlayerPrefs.GetInt("fases"); fase++)
		{
			totalEstrelas.total += estrelas[PlayerPrefs.GetInt(fase.ToString("D3"))];
		}
	}
}
