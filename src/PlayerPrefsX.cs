/*
 * Empty component with only a default constructor; it holds no data or behavior.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class PlayerPrefsX : MonoBehaviour
{
	public PlayerPrefsX()
	{
	}
}
