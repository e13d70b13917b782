using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class pause : MonoBehaviour
{
	static pause()
	{
		pause.tempo = false;
		pause.bp = false;
	}
	[NonSerialized]public static bool tempo;
	[NonSerialized]public static bool bp;
	public pause()
	{
	}
	/// <summary>
	/// While bp is set the game stays stopped; otherwise it runs while time runs, so stopped time
	/// (the free edition's ad screen) keeps it stopped too.
	/// </summary>
	public virtual void Update()
	{
		if (pause.bp)
		{
			pause.tempo = false;
		}
		else if (Time.timeScale > 0)
		{
			pause.tempo = true;
		}
	}
}
