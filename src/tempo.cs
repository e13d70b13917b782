using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class tempo : MonoBehaviour
{
	static tempo()
	{
		tempo.startTime = 0;
		tempo.contaTempo = false;
		tempo.minutos = 0;
		tempo.segundos = 0;
	}
	[NonSerialized]public static float startTime;
	[NonSerialized]public static bool contaTempo;
	[NonSerialized]public static int minutos;
	[NonSerialized]public static int segundos;
	bool iniciado;
	public tempo()
	{
		this.iniciado = false;
	}
	/// <summary>
	/// The clock starts once a level, on the first frame in which the game runs. A bonus moves
	/// startTime on.
	/// </summary>
	public virtual void Update()
	{
		if (pause.tempo && !this.iniciado)
		{
			this.iniciado = true;
			tempo.startTime = Time.time;
			tempo.contaTempo = true;
		}
		if (tempo.contaTempo)
		{
			int decorrido = (int)(Time.time - tempo.startTime);
			tempo.minutos = decorrido / 60;
			tempo.segundos = decorrido % 60;
		}
	}
}
