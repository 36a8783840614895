/*
 * Runs a buy button for a repeatable upgrade that adds 3 to ScoreCount.mPerClick, priced from
 * ScoreCount.upgrade2Cost. Each frame Update refreshes the Text label from the cost unless the
 * warning coroutine has set isNotEnough. A successful BuyUpgrade2 takes the money, multiplies the
 * cost by 1.5 and sets canPlaySound for one frame so the sound script can react. A failed one
 * shows a short warning instead.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class PanelUpgrade2 : MonoBehaviour
{
	/// <summary>
	/// Shared by all instances and set only in Update, which must run before a purchase or warning
	/// touches it.
	/// </summary>
	[NonSerialized]
	public static Text textField;
	/// <summary>
	/// Keeps Update from overwriting the warning during its 0.4 seconds.
	/// </summary>
	public  bool isNotEnough;
	/// <summary>
	/// Typed as object and read via RuntimeServices.ToBool; true only between a successful purchase
	/// and the next Update.
	/// </summary>
	[NonSerialized]
	public static object canPlaySound;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Lowered every frame, so the sound script sees it only in the purchase frame.
		canPlaySound = false;
		if (!isNotEnough)
		{
			textField = (Text) GetComponent(typeof(Text));
			// A cost of 750 is three digits and gives "Buy For $750".
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade2Cost)));
		}
	}
	
	public virtual void BuyUpgrade2()
	{
		// Money equal to the cost passes, and the subtraction then leaves money at zero or more.
		if (ScoreCount.money >= ScoreCount.upgrade2Cost)
		{
			canPlaySound = true;
			ScoreCount.money -= ScoreCount.upgrade2Cost;
			ScoreCount.mPerClick += 3;
			// Truncated to a long: 200 becomes 300, and 333 becomes 499 because 499.5 is cut down.
			ScoreCount.upgrade2Cost = (long)(ScoreCount.upgrade2Cost * 1.5f);
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade2Cost)));
		}
		else
		{
			// No game values change on this path.
			StartCoroutine(NotEnough());
		}
	}
	
	/// <summary>
	/// Holds "Not Enough!" for 0.4 seconds of scaled time, then puts back the current price and
	/// clears isNotEnough.
	/// </summary>
	public virtual IEnumerator NotEnough()
	{
		isNotEnough = true;
		textField.text = "Not Enough!";
		yield return new WaitForSeconds(0.4f);
		textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade2Cost)));
		isNotEnough = false;
	}
	
	
	/// <summary>
	/// Formats digit strings by length: up to 3 characters gain just a dollar sign, 4 to 12 are cut
	/// to at most three digits, a dot and two digits with a K, M or B suffix, and anything longer
	/// becomes fixed text.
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
			// Nine digits: "123456789" becomes "$123.45M".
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
			// Eleven digits: "12345678901" becomes "$12.34B".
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
			// Thirteen or more characters end here and give text without a dollar sign.
			number = "over 1 trillion";
			return number;
		}
	}
	
	public virtual void Main()
	{
	}
}
