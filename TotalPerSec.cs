using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TotalPerSec : MonoBehaviour
{
    Text textField;
public virtual void  Start (){}
public virtual void  Update (){
		// The Text component is fetched anew each frame, so one must sit on this GameObject.
		textField = ((Text)(GetComponent(typeof(Text))));
		textField.text = "Per Sec: " + ToDot2(ScoreCount.mPerSec.ToString());
	}
/// <summary>
/// Digits after the kept ones are discarded, so 9999 shows as "$9.99K" and never as "$10.00K".
/// </summary>
public virtual string  ToDot2 ( string number  ){
		string start = "$";
		string dot = ".";
		string thousand = "K";
		string million = "M";
		string billion = "B";
		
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
			
			number = start + a + dot + b + c + thousand;
			
			return number;
		}
		else if(number.Length == 5)
		{
			var a = number[0];
			var b = number[1];
			var c = number[2];
			var d = number[3];
			
			// Five digits: "45678" becomes "$45.67K".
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
			
			// Six digits: "123456" becomes "$123.45K", and the next case moves on to millions.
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
			
			// Ten digits: "1234567890" becomes "$1.23B".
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
			// Thirteen or more characters fall through to this fixed text.
			number = "over 1 trillion";
			
			return number;	
		}
	}
}
