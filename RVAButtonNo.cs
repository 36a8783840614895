/*
 * Closes Panel3: Panel3Toggle always sets it inactive, whatever its current state, and never shows
 * it.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class RVAButtonNo : MonoBehaviour
{
	public  GameObject Panel3;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Panel3Toggle()
	{
		Panel3.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
