/*
 * Runs a buy button for a repeatable upgrade that adds 30 to ScoreCount.mPerSec, with its price
 * kept in ScoreCount.autoUpgrade3Cost. Update rewrites the button's Text from that cost every
 * frame. BuyAutoUpgrade3 spends money, grows the cost and relabels the button. NotEnough shows a
 * brief warning instead. isNotEnough stops Update from overwriting the warning, and canPlaySound
 * signals to the sound script that a purchase just succeeded.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class PanelAutoUpgrade3 : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances of this class share one label reference. It is assigned only in
	/// Update, so BuyAutoUpgrade3 and NotEnough depend on Update having run at least once.
	/// </summary>
	[NonSerialized]
	public static Text textField;
	/// <summary>
	/// True while the NotEnough coroutine runs; Update checks it so the 0.4 second warning is not
	/// replaced by the price on the next frame.
	/// </summary>
	public  bool isNotEnough;
	/// <summary>
	/// Stored as object and read through RuntimeServices.ToBool by the sound script. It is true
	/// only from a successful purchase until this panel's next Update, so the sound must be
	/// requested in that same frame.
	/// </summary>
	[NonSerialized]
	public static object canPlaySound;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Clearing the flag first in every frame turns a purchase into a one-frame pulse.
		canPlaySound = false;
		if (!isNotEnough)
		{
			textField = (Text) GetComponent(typeof(Text));
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.autoUpgrade3Cost)));
		}
	}
	
	public virtual void BuyAutoUpgrade3()
	{
		// Money equal to the cost is enough, and the full cost is then subtracted, so this
		// purchase never leaves money below zero.
		if (ScoreCount.money >= ScoreCount.autoUpgrade3Cost)
		{
			canPlaySound = true;
			ScoreCount.money -= ScoreCount.autoUpgrade3Cost;
			ScoreCount.mPerSec += 30;
			// The float product is truncated to a long: 1000 becomes 1700, and 1234 becomes 2097
			// because 2097.8 is cut down.
			ScoreCount.autoUpgrade3Cost = (long)(ScoreCount.autoUpgrade3Cost * 1.7f);
			// The label is refreshed immediately so the new price shows before the next Update.
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.autoUpgrade3Cost)));
		}
		else
		{
			// A failed purchase changes no game values; only the label changes.
			StartCoroutine(NotEnough());
		}
	}
	
	/// <summary>
	/// Sets the flag, shows the warning, waits 0.4 seconds of scaled game time, then restores the
	/// price from the current cost and clears the flag.
	/// </summary>
	public virtual IEnumerator NotEnough()
	{
		isNotEnough = true;
		textField.text = "Not Enough!";
		yield return new WaitForSeconds(0.4f);
		textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.autoUpgrade3Cost)));
		isNotEnough = false;
	}
	
	
	/// <summary>
	/// Turns a digit string into a dollar amount with a K, M or B suffix. The suffix is chosen by
	/// length: 4 to 6 characters give K, 7 to 9 give M, and 10 to 12 give B. The digits before the
	/// dot and the two after it are cut from the string without rounding. Strings of 1 to 3
	/// characters only get the dollar sign, and longer than 12 becomes fixed text.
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
		else if (number.Length == 2)
		{
			number = dollar + number;
			return number;
		}
		else if (number.Length == 3)
		{
			number = dollar + number;
			return number;
		}
		else if (number.Length == 4)
		{
			// Four digits: "1234" becomes "$1.23K", and the final digit is dropped.
			char one = number[0];
			char two = number[1];
			char three = number[2];
			number = dollar + one + dot + two + three + thousand;
			return number;
		}
		else if (number.Length == 5)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			number = dollar + one + two + dot + three + four + thousand;
			return number;
		}
		else if (number.Length == 6)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			number = dollar + one + two + three + dot + four + five + thousand;
			return number;
		}
		else if (number.Length == 7)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			char six = number[5];
			// Seven digits: "1234567" becomes "$1.23M", built from the first three characters
			// only.
			number = dollar + one + dot + two + three + million;
			return number;
		}
		else if (number.Length == 8)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			char six = number[5];
			number = dollar + one + two + dot + three + four + million;
			return number;
		}
		else if (number.Length == 9)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			char six = number[5];
			number = dollar + one + two + three + dot + four + five + million;
			return number;
		}
		else if (number.Length == 10)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			char six = number[5];
			// Ten digits: "1234567890" becomes "$1.23B".
			number = dollar + one + dot + two + three + billion;
			return number;
		}
		else if (number.Length == 11)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			char six = number[5];
			number = dollar + one + two + dot + three + four + billion;
			return number;
		}
		else if (number.Length == 12)
		{
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			char five = number[4];
			char six = number[5];
			number = dollar + one + two + three + dot + four + five + billion;
			return number;
		}
		else
		{
			// Thirteen or more characters all map to this fixed text, which has no dollar sign.
			number = "over 1 trillion";
			return number;
		}
	}
	
	public virtual void Main()
	{
	}
}
