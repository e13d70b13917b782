using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The on-screen fire button: bf is set while it is held.
/// </summary>
[Serializable]public class dispara : MonoBehaviour
{
	static dispara()
	{
		dispara.bf = false;
	}
	[NonSerialized]public static bool bf;
	public dispara()
	{
	}
	public virtual void OnMouseDown()
	{
		dispara.bf = true;
	}
	public virtual void OnMouseUp()
	{
		dispara.bf = false;
	}
}
