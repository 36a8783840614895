/*
 * Runs a buy button for a repeatable upgrade that adds 1 to ScoreCount.mPerClick, with its price
 * kept in ScoreCount.upgrade1Cost. Update rewrites the Text from that cost each frame unless a
 * warning is showing. BuyUpgrade1 deducts the price, raises it 1.1 times and relabels the button,
 * or starts the NotEnough coroutine when money falls short. canPlaySound is raised on success for
 * the sound script and lowered again by the next Update.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class PanelUpgrade1 : MonoBehaviour
{
	/// <summary>
	/// One shared reference for all instances, assigned only in Update; purchases and the warning
	/// rely on Update having run first.
	/// </summary>
	[NonSerialized]
	public static Text textField;
	/// <summary>
	/// Blocks Update's relabelling while the warning text is up.
	/// </summary>
	public  bool isNotEnough;
	[NonSerialized]
	public static object canPlaySound;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Reset every frame so a purchase leaves the flag set for one frame at most.
		canPlaySound = false;
		if (!isNotEnough)
		{
			textField = (Text) GetComponent(typeof(Text));
			// A cost of 50 has two digits, so the label reads "Buy For $50".
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade1Cost)));
		}
	}
	
	public virtual void BuyUpgrade1()
	{
		// Equal money is enough; subtracting the full cost then leaves money at zero or above.
		if (ScoreCount.money >= ScoreCount.upgrade1Cost)
		{
			canPlaySound = true;
			ScoreCount.money -= ScoreCount.upgrade1Cost;
			ScoreCount.mPerClick++;
			// The product is truncated to a long: 100 becomes 110, and 1000 becomes 1100.
			ScoreCount.upgrade1Cost = (long)(ScoreCount.upgrade1Cost * 1.1f);
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade1Cost)));
		}
		else
		{
			// When funds are short, nothing but the label changes.
			StartCoroutine(NotEnough());
		}
	}
	
	/// <summary>
	/// Shows "Not Enough!" for 0.4 seconds of scaled time, then restores the current price and
	/// lowers the flag.
	/// </summary>
	public virtual IEnumerator NotEnough()
	{
		isNotEnough = true;
		textField.text = "Not Enough!";
		yield return new WaitForSeconds(0.4f);
		textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade1Cost)));
		isNotEnough = false;
	}
	
	
	/// <summary>
	/// Cuts a digit string into dollars with a K, M or B suffix chosen by length. It keeps up to
	/// three digits before the dot and two after, with no rounding. Strings of 1 to 3 characters
	/// are only prefixed, and past 12 characters the result is fixed text.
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
			char one = number[0];
			char two = number[1];
			char three = number[2];
			number = dollar + one + dot + two + three + thousand;
			return number;
		}
		else if (number.Length == 5)
		{
			// Five digits: "12345" becomes "$12.34K".
			char one = number[0];
			char two = number[1];
			char three = number[2];
			char four = number[3];
			number = dollar + one + two + dot + three + four + thousand;
			return number;
		}
		else if (number.Length == 6)
		{
			// Six digits: "123456" becomes "$123.45K".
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
			number = dollar + one + dot + two + three + million;
			return number;
		}
		else if (number.Length == 8)
		{
			// Eight digits: "12345678" becomes "$12.34M".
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
			// Twelve digits: "123456789012" becomes "$123.45B".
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
			// Every string longer than twelve characters gets this text, with no dollar sign.
			number = "over 1 trillion";
			return number;
		}
	}
	
	public virtual void Main()
	{
	}
}
