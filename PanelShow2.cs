/*
 * Hides Panel2 at start; Panel2Toggle flips it only while Panel is inactive, so neither toggle
 * opens its panel over the other.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class PanelShow2 : MonoBehaviour
{
	public  GameObject Panel2;
	public  GameObject Panel;
	
	public virtual void Start()
	{
		Panel2.SetActive(false);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Panel2Toggle()
	{
		if (!Panel.activeSelf)
		{
			Panel2.SetActive(!Panel2.activeSelf);
		}
	}
	
	public virtual void Main()
	{
	}
}
