using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The on-screen fire button: pressionado is set while it is held.
/// </summary>
[Serializable]public class dispara : MonoBehaviour
{
	static dispara()
	{
		dispara.pressionado = false;
	}
	[NonSerialized]public static bool pressionado;
	public dispara()
	{
	}
	public virtual void OnMouseDown()
	{
		dispara.pressionado = true;
	}
	public virtual void OnMouseUp()
	{
		dispara.pressionado = false;
	}
}
