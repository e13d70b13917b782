/*
 * At Start, moves this object's Renderer onto the sorting layer named by layer.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class b : MonoBehaviour
{
	public string layer;
	public virtual void Start()
	{
		((Renderer)this.transform.GetComponent(typeof(Renderer))).sortingLayerName = this.layer;
	}
}
