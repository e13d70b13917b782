/*
 * World lock checked every frame: it destroys itself once totalEstrelas.total reaches
 * estrelas_para_liberar and saved fases reaches fases_para_liberar.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class cadeado_mundos : MonoBehaviour
{
	public int estrelas_para_liberar;
	public int fases_para_liberar;
	public cadeado_mundos()
	{
	}
	public virtual void Update()
	{
		if (totalEstrelas.total >= this.estrelas_para_liberar && PlayerPrefs.GetInt("fases") >= this.fases_para_liberar)
		{
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}
}
