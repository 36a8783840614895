using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class TotalPerCurSec : MonoBehaviour
{
    /// <summary>
    /// Holds the change over the latest completed window and stays zero until the first window
    /// ends.
    /// </summary>
    [NonSerialized]
    public static long curMoneyResult;
    Text textField;
[NonSerialized]
	public static long curMoney1;
[NonSerialized]
	public static long curMoney2;
public virtual void  Start (){
		StartCoroutine(CurMPerSecF());
	}
public virtual void  Update (){
		textField = ((Text)(GetComponent(typeof(Text))));
		textField.text = "$ This Sec: " + ToDot2(curMoneyResult.ToString());
	}
public virtual IEnumerator  CurMPerSecF (){
		while(true)
		{
			// This is the money total at the start of the window.
			curMoney1 = ScoreCount.money;
			
			// WaitForSeconds counts scaled game time, so the window stretches if Time.timeScale is
			// lowered.
			yield return new WaitForSeconds(1);
			
			curMoney2 = ScoreCount.money;
			
			// For example, 500 at the start and 800 a second later stores 300, and spending during
			// the window can make the result negative.
			curMoneyResult = curMoney2 - curMoney1;
			
			// The difference equals the current total exactly when money was zero at the window's
			// start. In that case, for example 0 then 250, the window is reported as 0 rather than
			// 250.
			if(curMoneyResult == ScoreCount.money)
			{
				curMoneyResult = 0;	
			}
			
		}
	}
public virtual string  ToDot2 ( string number  ){
		string start = "$";
		string dot = ".";
		string thousand = "K";
		string million = "M";
		string billion = "B";
		
		// A negative result is formatted by its digits alone, with the minus sign put in front.
		if(number.StartsWith("-"))
		{
			return "-" + ToDot2(number.Substring(1));
		}
		
		if(number.Length == 1)
		{
			number = start + number;
			
			return number;
		}
		else if(number.Length == 2)
		{
			number = start + number;
			
			return number;
		}
		else if(number.Length == 3)
		{
			number = start + number;
			
			return number;
		}
		else if(number.Length == 4)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			
			// A value such as -1234 reaches here through the minus branch without its sign and
			// comes back as "-$1.23K".
			number = start + a + dot + b + c + thousand;
			
			return number;
		}
		else if(number.Length == 5)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			
			number = start + a+b + dot + c+d + thousand;
			
			return number;
		}
		else if(number.Length == 6)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			
			number = start + a+b+c + dot + d+e + thousand;
			
			return number;
		}
		else if(number.Length == 7)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			var f = number[5];
			
			number = start + a + dot + b + c + million;
			
			return number;
		}
		else if(number.Length == 8)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			var f = number[5];
			
			number = start + a+b + dot + c+d + million;
			
			return number;
		}
		else if(number.Length == 9)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			var f = number[5];
			
			number = start + a+b+c + dot + d+e + million;
			
			return number;
		}
		else if(number.Length == 10)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			var f = number[5];
			
			number = start + a + dot + b + c + billion;
			
			return number;
		}
		else if(number.Length == 11)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			var f = number[5];
			
			number = start + a+b + dot + c+d + billion;
			
			return number;
		}
		else if(number.Length == 12)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			var e = number[4];
			var f = number[5];
			
			number = start + a+b+c + dot + d+e + billion;
			
			return number;
		}
		else
		{
			// This covers thirteen or more digits. A negative value that large becomes "-over 1
			// trillion".
			number = "over 1 trillion";
			
			return number;	
		}
	}
}
