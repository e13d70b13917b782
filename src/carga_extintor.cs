/*
 * Shows the extinguisher charge as a sprite, refreshed each frame while pause.tempo and
 * extintor.ativo are set.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class carga_extintor : MonoBehaviour
{
	static carga_extintor()
	{
	}
	public Sprite[] cargas_extintor;
	[NonSerialized]public static bool habilita;
	SpriteRenderer display_carga;
	public carga_extintor()
	{
	}
	public virtual void Start()
	{
		this.display_carga = ((SpriteRenderer)this.transform.GetComponent(typeof(SpriteRenderer)));
	}
	public virtual void Update()
	{
		if (pause.tempo)
		{
			if (extintor.ativo)
			{
				// Charge N shows sprite N-1, so carga must stay between 1 and the array length.
				this.display_carga.sprite = this.cargas_extintor[extintor.carga - 1];
			}
		}
	}
}
