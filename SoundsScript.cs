/*
 * Plays the AudioSource on this object for click and purchase sounds. Every method skips playing
 * while the source is already playing, so repeated calls do not restart the clip. The six upgrade
 * variants also require the matching panel's static canPlaySound flag. That flag is true only
 * between a successful purchase and that panel's next Update, so the sound has to be requested in
 * the same frame as the purchase.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class SoundsScript : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void PlayPrinterSound()
	{
		// The AudioSource is looked up on every call rather than cached.
		AudioSource source = GetComponent<AudioSource>();
		if (!source.isPlaying)
		{
			source.Play();
		}
	}
	
	public virtual void PlayUpgradeSound1()
	{
		AudioSource source = GetComponent<AudioSource>();
		// ToBool converts the object-typed flag; after a failed purchase the flag is still false,
		// so no sound plays.
		if ((!source.isPlaying) && RuntimeServices.ToBool(PanelUpgrade1.canPlaySound))
		{
			source.Play();
		}
	}
	
	public virtual void PlayUpgradeSound2()
	{
		AudioSource source = GetComponent<AudioSource>();
		if ((!source.isPlaying) && RuntimeServices.ToBool(PanelUpgrade2.canPlaySound))
		{
			source.Play();
		}
	}
	
	public virtual void PlayUpgradeSound3()
	{
		AudioSource source = GetComponent<AudioSource>();
		if ((!source.isPlaying) && RuntimeServices.ToBool(PanelUpgrade3.canPlaySound))
		{
			source.Play();
		}
	}
	
	public virtual void PlayUpgradeSound4()
	{
		AudioSource source = GetComponent<AudioSource>();
		if ((!source.isPlaying) && RuntimeServices.ToBool(PanelAutoUpgrade1.canPlaySound))
		{
			source.Play();
		}
	}
	
	public virtual void PlayUpgradeSound5()
	{
		AudioSource source = GetComponent<AudioSource>();
		if ((!source.isPlaying) && RuntimeServices.ToBool(PanelAutoUpgrade2.canPlaySound))
		{
			source.Play();
		}
	}
	
	public virtual void PlayUpgradeSound6()
	{
		AudioSource source = GetComponent<AudioSource>();
		if ((!source.isPlaying) && RuntimeServices.ToBool(PanelAutoUpgrade3.canPlaySound))
		{
			source.Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
