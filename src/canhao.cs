using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Per-cannon state: pending shot, click, aiming, shot count and the invisible-cannon bonus flag.
/// </summary>
[Serializable]public class Canhao
{
	public bool disparar;
	public bool clique;
	public bool rodar;
	public int disparos;
	public bool bonus;
	public Canhao()
	{
		this.disparar = false;
		this.clique = false;
		this.rodar = false;
		this.disparos = 0;
		this.bonus = false;
	}
}
