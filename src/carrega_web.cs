/*
 * On click, runs page JavaScript that opens a fixed web page in a new browser window.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class carrega_web : MonoBehaviour
{
	public carrega_web()
	{
	}
	public virtual void OnMouseDown()
	{
		Application.ExternalEval("window.open('https://www.facebook.com/wohmdave')");
	}
}
