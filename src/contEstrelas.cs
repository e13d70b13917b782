/*
 * Adds up the stars earned over a range of levels once at Start, then shows the sum followed by
 * texto_adicional in a TextMesh every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class contEstrelas : MonoBehaviour
{
	contEstrela contador;
	TextMesh texto;
	public string texto_adicional;
	public int primeira_fase;
	public int ultima_fase;
	public contEstrelas()
	{
		this.contador = new contEstrela();
	}
	public virtual void Start()
	{
		this.texto = ((TextMesh)this.transform.GetComponent(typeof(TextMesh)));
		this.contador.total = 0;
		this.contador.fase = this.primeira_fase;
		// Covers primeira_fase up to but not including ultima_fase; each level's grade is read
		// from its number padded to three digits, so level 7 reads key 007.
		while (this.contador.fase < this.ultima_fase)
		{
			// Grades map to stars as 0 gives 0, 1 gives 1, 2 and 3 give 2, 4 gives 3; any other
			// value leaves valor at the previous level's stars.
			if (PlayerPrefs.GetInt(this.contador.fase.ToString("D3")) == 0)
			{
				this.contador.valor = 0;
			}
			else if (PlayerPrefs.GetInt(this.contador.fase.ToString("D3")) == 1)
			{
				this.contador.valor = 1;
			}
			else if (PlayerPrefs.GetInt(this.contador.fase.ToString("D3")) == 2)
			{
				this.contador.valor = 2;
			}
			else if (PlayerPrefs.GetInt(this.contador.fase.ToString("D3")) == 3)
			{
				this.contador.valor = 2;
			}
			else if (PlayerPrefs.GetInt(this.contador.fase.ToString("D3")) == 4)
			{
				this.contador.valor = 3;
			}
			this.contador.total = this.contador.total + this.contador.valor;
			this.contador.fase = this.contador.fase + 1;
		}
	}
	public virtual void Update()
	{
		this.texto.text = RuntimeServices.op_Addition(this.contador.total.ToString(), this.texto_adicional);
	}
}
