using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TotalPerClick : MonoBehaviour
{
    Text textField;
public virtual void  Update (){
		// The Text component is looked up again on every frame, so this GameObject must carry a
		// Text for the assignment below to work.
		textField = ((Text)(GetComponent(typeof(Text))));
		textField.text = "Per Click: " + ToDot2(ScoreCount.mPerClick.ToString());
	}
/// <summary>
/// Keeps the leading group of digits and the two digits after it, with the rest cut off rather than
/// rounded. The suffix is chosen by magnitude, so 999 stays "$999" and 1000 becomes "$1.00K".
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
			// Four digits, for example "1234", become "$1.23K", and the last digit is dropped.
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
			// Seven digits use the same one-digit lead as four, now in millions: "1234567" gives
			// "$1.23M".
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
			
			// Eight digits: "12345678" becomes "$12.34M".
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
			// Thirteen or more characters, one trillion and above, get this fixed text instead of
			// a number.
			number = "over 1 trillion";
			
			return number;	
		}
	}
}
