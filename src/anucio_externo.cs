/*
 * On click, calls the hosting web page's JavaScript function SayHello with a fixed message.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class anucio_externo : MonoBehaviour
{
	public anucio_externo()
	{
	}
	public virtual void OnMouseDown()
	{
		Application.ExternalCall("SayHello", new object[]{"XERERECA!"});
	}
}
