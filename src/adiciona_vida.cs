/*
 * Clicked object that grants lives and pauses the game; it plays somVaias once when it wakes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class adiciona_vida : MonoBehaviour
{
	public AudioClip somVaias;
	public adiciona_vida()
	{
	}
	public virtual void Awake()
	{
		((Component)this).audio.PlayOneShot(this.somVaias);
	}
	/// <summary>
	/// Adds three lives, then sets pause.pausado and clears pause.tempo. Off Android it also calls the
	/// page functions ShowBanner and SayHello.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (this.CheckForInternetConnection())
		{
			controle.vidas += 3;
		}
		else
		{
			controle.vidas += 3;
		}
		if (Application.platform != RuntimePlatform.Android)
		{
			Application.ExternalCall("ShowBanner", new object[0]);
			Application.ExternalCall("SayHello", new object[]{"Anuncio em breve..."});
		}
		// These two writes are the reverse of c.Despausar, which sets tempo and clears pausado.
		pause.pausado = true;
		pause.tempo = false;
	}
	/// <summary>
	/// Returns true if a read stream opens from the fixed address and false on any exception; the
	/// finally block disposes whichever of client and stream were created.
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
