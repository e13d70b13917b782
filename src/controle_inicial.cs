/*
 * At Start, saves the inspector's free flag as PlayerPrefs key free, 1 or 0, which controle reads
 * in each level.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class controle_inicial : MonoBehaviour
{
	public bool free;
	public controle_inicial()
	{
	}
	public virtual void Start()
	{
		if (this.free)
		{
			PlayerPrefs.SetInt("free", 1);
			if (this.CheckForInternetConnection() && Application.platform == RuntimePlatform.Android)
			{
			}
		}
		else
		{
			PlayerPrefs.SetInt("free", 0);
		}
	}
	/// <summary>
	/// True if a read stream opens from the fixed address, false on any exception; both objects are
	/// disposed in finally.
	/// </summary>
	public virtual bool CheckForInternetConnection()
	{
		System.Net.WebClient client=null;
		System.IO.Stream stream=null;
		try
		{
			client = new System.Net.WebClient();
			stream = client.OpenRead("http://www.google.com");
			return true;
		}
		catch (Exception)
		{
			return false;
		}
		finally
		{
			if (client != null)
			{
				client.Dispose();
			}
			if (stream != null)
			{
				stream.Dispose();
			}
		}
	}
}
