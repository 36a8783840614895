using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine.UI;

/// <summary>
/// Shop button for the third per-click upgrade, adding 6 per click.
/// </summary>
[Serializable]
public class PanelUpgrade3 : MonoBehaviour
{
	/// <summary>
	/// Static and shared; the last instance's Update decides which Text it points to.
	/// </summary>
	[NonSerialized]
	public static Text textField;
	/// <summary>
	/// Set by NotEnough and read by Update; while true, the per-frame label refresh is skipped.
	/// </summary>
	public  bool isNotEnough;
	[NonSerialized]
	public static object canPlaySound;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Reset each frame, so the purchase sound only sees the flag within the same frame.
		canPlaySound = false;
		// Leaves the label alone while the shortfall notice is up.
		if (!isNotEnough)
		{
			// The static field is reassigned every frame, so it ends up pointing at the Text of
			// whichever instance updated last.
			textField = (Text) GetComponent(typeof(Text));
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade3Cost)));
		}
	}
	
	public virtual void BuyUpgrade3()
	{
		// The comparison is inclusive, so exact funds buy: with money 200 and cost 200, money
		// drops to 0.
		if (ScoreCount.money >= ScoreCount.upgrade3Cost)
		{
			canPlaySound = true;
			ScoreCount.money -= ScoreCount.upgrade3Cost;
			ScoreCount.mPerClick += 6;
			// Multiplied by 1.7 and truncated: 200 becomes 340, then 578. Float precision drops
			// the low digits of large values.
			ScoreCount.upgrade3Cost = (long)(ScoreCount.upgrade3Cost * 1.7f);
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade3Cost)));
		}
		else
		{
			// Repeated failed clicks run parallel coroutines; the earliest one to end resets the
			// flag.
			StartCoroutine(NotEnough());
		}
	}
	
	public virtual IEnumerator NotEnough()
	{
		// The flag is raised before the text changes, so the next Update leaves "Not Enough!" in
		// place.
		isNotEnough = true;
		textField.text = "Not Enough!";
		yield return new WaitForSeconds(0.4f);
		// The cost is read again after the wait, so a price that changed during the 0.4 seconds is
		// the one shown.
		textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(Convert.ToString(ScoreCount.upgrade3Cost)));
		isNotEnough = false;
	}
	
	
	/// <summary>
	/// Chooses a layout from the string length alone and keeps only leading digits, without
	/// rounding: 578 gives $578, 5780 gives $5.78K, 578000 gives $578.00K.
	/// </summary>
	public virtual string ToDot2(string number)
	{
		string dollar = "$";
		string dot = ".";
		string thousand = "K";
		string million = "M";
		string billion = "B";
		// Lengths one to three get only the dollar sign prefixed.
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
			// Seven digits keep three of them: 1234567 gives $1.23M.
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
			// Reached for a length of 0 or of 13 and above.
			number = "over 1 trillion";
			return number;
		}
	}
	
	public virtual void Main()
	{
	}
}
