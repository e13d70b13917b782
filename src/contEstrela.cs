/*
 * Scratch values for contEstrelas: running total, current level's stars and level index.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class contEstrela
{
	public int total;
	public int valor;
	public int fase;
	public contEstrela()
	{
		this.total = 0;
		this.valor = 0;
		this.fase = 0;
	}
}
