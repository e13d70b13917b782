using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class SmoothFollow2D : MonoBehaviour
{
	static SmoothFollow2D()
	{
		SmoothFollow2D.target = null;
	}
	[NonSerialized]public static Transform target;
	public SmoothFollow2D()
	{
	}
	/// <summary>
	/// The camera eases its x and y toward the target's; its z stays.
	/// </summary>
	public virtual void Update()
	{
		Vector3 position=((Component)this).transform.position;
		position.x = Mathf.Lerp(position.x, SmoothFollow2D.target.position.x, Time.deltaTime * 3);
		position.y = Mathf.Lerp(position.y, SmoothFollow2D.target.position.y, Time.deltaTime * 3);
		((Component)this).transform.position = position;
	}
}
