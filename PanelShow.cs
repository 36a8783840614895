/*
 * Hides Panel at start; PanelToggle flips it only while Panel2 is hidden.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class PanelShow : MonoBehaviour
{
	public  GameObject Panel;
	public  GameObject Panel2;
	
	public virtual void Start()
	{
		Panel.SetActive(false);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void PanelToggle()
	{
		if (!Panel2.activeSelf)
		{
			Panel.SetActive(!Panel.activeSelf);
		}
	}
	
	public virtual void ResetAllVar()
	{
		// Only the per-second rate is reset here; money and costs keep their values.
		ScoreCount.mPerSec = 500;
	}
	
	public virtual void Main()
	{
	}
}
