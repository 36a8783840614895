using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
[Serializable]
public class ScoreCount : MonoBehaviour
{
	private Text textField;

	[NonSerialized]
	public static long money;

	[NonSerialized]
	public static long mPerClick;

	[NonSerialized]
	public static long upgrade1Cost;

	[NonSerialized]
	public static long upgrade2Cost;

	[NonSerialized]
	public static long upgrade3Cost;

	[NonSerialized]
	public static long autoUpgrade1Cost;

	[NonSerialized]
	public static long autoUpgrade2Cost;

	[NonSerialized]
	public static long autoUpgrade3Cost;

	[NonSerialized]
	public static long mPerSec;

	/// <summary>
	/// Restores the shared values saved by Update, or gives them their starting values on the first
	/// launch. Awake runs before every Start, so DateTimeScript sees the restored rate and balance.
	/// </summary>
	public virtual void Awake()
	{
		money = Restore("Savedmoney", 0);
		mPerClick = Restore("SavedmPerClick", 1);
		mPerSec = Restore("SavedmPerSec", 0);
		upgrade1Cost = Restore("Savedupgrade1Cost", 10);
		upgrade2Cost = Restore("Savedupgrade2Cost", 100);
		upgrade3Cost = Restore("Savedupgrade3Cost", 200);
		autoUpgrade1Cost = Restore("SavedautoUpgrade1Cost", 100);
		autoUpgrade2Cost = Restore("SavedautoUpgrade2Cost", 100);
		autoUpgrade3Cost = Restore("SavedautoUpgrade3Cost", 1000);
	}

	/// <summary>
	/// Returns the value saved under key if there is one, else startValue. Values are stored as
	/// strings, so a stored string that is not a whole number makes long.Parse throw.
	/// </summary>
	private long Restore(string key, long startValue)
	{
		if (PlayerPrefs.HasKey(key))
		{
			return long.Parse(PlayerPrefs.GetString(key));
		}
		return startValue;
	}

	public virtual void Start()
	{
		// Each instance starts its own loop on the same static money. Two ScoreCount components
		// would therefore add mPerSec twice a second.
		StartCoroutine(AutoCount());
	}

	public virtual void Update()
	{
		// The object must carry a Text component, and it is looked up again on every frame.
		textField = (Text)GetComponent(typeof(Text));
		textField.text = RuntimeServices.op_Addition(string.Empty, ToDot2(money.ToString()));
		// Saved every frame under "Saved" and the field's name, as OfflineMoneyScript reads "SavedmPerSec".
		PlayerPrefs.SetString("Savedmoney", money.ToString());
		PlayerPrefs.SetString("SavedmPerClick", mPerClick.ToString());
		PlayerPrefs.SetString("SavedmPerSec", mPerSec.ToString());
		PlayerPrefs.SetString("Savedupgrade1Cost", upgrade1Cost.ToString());
		PlayerPrefs.SetString("Savedupgrade2Cost", upgrade2Cost.ToString());
		PlayerPrefs.SetString("Savedupgrade3Cost", upgrade3Cost.ToString());
		PlayerPrefs.SetString("SavedautoUpgrade1Cost", autoUpgrade1Cost.ToString());
		PlayerPrefs.SetString("SavedautoUpgrade2Cost", autoUpgrade2Cost.ToString());
		PlayerPrefs.SetString("SavedautoUpgrade3Cost", autoUpgrade3Cost.ToString());
	}

	public virtual void Count()
	{
		// Adds one click's worth per call, with no limit on how often it is called.
		money += mPerClick;
	}

	public virtual IEnumerator AutoCount()
	{
		while (true)
		{
			// WaitForSeconds uses scaled game time, so a time scale of zero pauses this income.
			yield return new WaitForSeconds(1);
			money += mPerSec;
		}
	}

	/// <summary>
	/// Picks the format from the character count of number alone and cuts off the extra digits
	/// without rounding. "98765" gives "$98.76K" and "1234567" gives "$1.23M". Strings under four
	/// characters only get the dollar sign.
	/// </summary>
	public virtual string ToDot2(string number)
	{
		string dollar = "$";
		string dot = ".";
		string thousand = "K";
		string million = "M";
		string billion = "B";

		if (number.Length == 1)
		{
			number = dollar + number;
			return number;
		}

		if (number.Length == 2)
		{
			number = dollar + number;
			return number;
		}

		if (number.Length == 3)
		{
			number = dollar + number;
			return number;
		}

		// Four to six characters keep one to three digits before the dot and the next two after
		// it, so "1234" gives "$1.23K" and "123456" gives "$123.45K".
		if (number.Length == 4) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			number = dollar + first + dot + second + third + thousand;
			return number;
		}

		if (number.Length == 5) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			char fourth = number[3];
			number = dollar + first + second + dot + third + fourth + thousand;
			return number;
		}

		if (number.Length == 6) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			char fourth = number[3];
			char fifth = number[4];
			number = dollar + first + second + third + dot + fourth + fifth + thousand;
			return number;
		}

		// From seven characters the same pattern repeats with M, and from ten with B, each time
		// dropping everything below the two kept decimals.
		if (number.Length == 7) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			number = dollar + first + dot + second + third + million;
			return number;
		}

		if (number.Length == 8) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			char fourth = number[3];
			number = dollar + first + second + dot + third + fourth + million;
			return number;
		}

		if (number.Length == 9) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			char fourth = number[3];
			char fifth = number[4];
			number = dollar + first + second + third + dot + fourth + fifth + million;
			return number;
		}

		if (number.Length == 10) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			number = dollar + first + dot + second + third + billion;
			return number;
		}

		if (number.Length == 11) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			char fourth = number[3];
			number = dollar + first + second + dot + third + fourth + billion;
			return number;
		}

		if (number.Length == 12) {
			char first = number[0];
			char second = number[1];
			char third = number[2];
			char fourth = number[3];
			char fifth = number[4];
			number = dollar + first + second + third + dot + fourth + fifth + billion;
			return number;
		}

		// Thirteen or more characters, a trillion or more for a positive balance, is shown only as
		// this fixed text.
		number = "over 1 trillion";
		return number;
	}

	public virtual void Main()
	{
	}
}
