using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class pause : MonoBehaviour
{
	static pause()
	{
		pause.tempo = false;
		pause.pausado = false;
	}
	[NonSerialized]public static bool tempo;
	[NonSerialized]public static bool pausado;
	public pause()
	{
	}
	/// <summary>
	/// While pausado is set the game stays stopped; otherwise it runs while time runs, so stopped time
	/// (the free edition's ad screen) keeps it stopped too.
	/// </summary>
	public virtual void Update()
	{
		if (pause.pausado)
		{
			pause.tempo = false;
		}
		else if (Time.timeScale > 0)
		{
			pause.tempo = true;
		}
	}
}
