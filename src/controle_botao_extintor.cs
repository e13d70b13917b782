/*
 * Component whose Start and Update are empty, so attaching it changes nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]public class controle_botao_extintor : MonoBehaviour
{
	public controle_botao_extintor()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
}
