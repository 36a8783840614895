/*
 * Hides Panel3 at start; Panel3Toggle flips it only while Panel is inactive, and Panel2's state
 * plays no part in that check.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class PanelShow3 : MonoBehaviour
{
	public  GameObject Panel3;
	public  GameObject Panel2;
	public  GameObject Panel;
	
	public virtual void Start()
	{
		Panel3.SetActive(false);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Panel3Toggle()
	{
		if (!Panel.activeSelf)
		{
			Panel3.SetActive(!Panel3.activeSelf);
		}
	}
	
	public virtual void Main()
	{
	}
}
