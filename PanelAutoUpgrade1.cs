/*
 * Drives the price label and the purchase of one auto upgrade. Update rewrites the label each
 * frame with ScoreCount.autoUpgrade1Cost unless the NotEnough coroutine is showing its message.
 * BuyAutoUpgrade1 either spends the cost, raises ScoreCount.mPerSec by 5 and raises the price by
 * 20 percent, or starts NotEnough. Both read and write the shared ScoreCount statics.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class PanelAutoUpgrade1 : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances share it. Each Update reassigns it to this object's Text, and the
	/// purchase and the coroutine write through whichever one was assigned last.
	/// </summary>
	public static Text textField;

	/// <summary>
	/// While true, Update leaves the label alone so that the "Not Enough!" message stays visible.
	/// </summary>
	public bool isNotEnough;

	public static object canPlaySound;

	public void Start ()
	{
	}

	public void Update ()
	{
		// Reset every frame, so a true set by a purchase lasts only until this object's next
		// Update.
		canPlaySound = false;
		if (!isNotEnough) {
			textField = (Text)GetComponent(typeof(Text));
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(ScoreCount.autoUpgrade1Cost.ToString()));
		}
	}

	public void BuyAutoUpgrade1 ()
	{
		if (ScoreCount.money >= ScoreCount.autoUpgrade1Cost) {
			canPlaySound = true;
			ScoreCount.money -= ScoreCount.autoUpgrade1Cost;
			ScoreCount.mPerSec += 5;
			// The float product is truncated: 100 → 120 → 144 → 172 (from 172.8).
			ScoreCount.autoUpgrade1Cost = (long)(ScoreCount.autoUpgrade1Cost * 1.2f);
			// Refreshes the label at once instead of waiting for the next Update.
			textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(ScoreCount.autoUpgrade1Cost.ToString()));
		}
		else {
			StartCoroutine_Auto(NotEnough());
		}
	}

	public IEnumerator NotEnough ()
	{
		// Blocks Update's rewrite for the 0.4 seconds the message is shown; after that, the
		// current price is restored.
		isNotEnough = true;
		textField.text = "Not Enough!";
		yield return new WaitForSeconds(0.40f);
		textField.text = RuntimeServices.op_Addition("Buy For ", ToDot2(ScoreCount.autoUpgrade1Cost.ToString()));
		isNotEnough = false;
	}

	public string ToDot2 (string number)
	{
		string dollar = "$";
		string dot = ".";
		string letterK = "K";
		string letterM = "M";
		string letterB = "B";
		if (number.Length == 1) {
			number = dollar + number;
			return number;
		}
		else if (number.Length == 2) {
			number = dollar + number;
			return number;
		}
		else if (number.Length == 3) {
			number = dollar + number;
			return number;
		}
		else if (number.Length == 4) {
			char n1 = number[0];
			char n2 = number[1];
			char n3 = number[2];
			number = dollar + n1 + dot + n2 + n3 + letterK;
			return number;
		}
		else if (number.Length == 5) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			number = dollar + n4 + n5 + dot + n6 + n7 + letterK;
			return number;
		}
		else if (number.Length == 6) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			number = dollar + n4 + n5 + n6 + dot + n7 + n8 + letterK;
			return number;
		}
		else if (number.Length == 7) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			char n9 = number[5];
			number = dollar + n4 + dot + n5 + n6 + letterM;
			return number;
		}
		else if (number.Length == 8) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			char n9 = number[5];
			number = dollar + n4 + n5 + dot + n6 + n7 + letterM;
			return number;
		}
		else if (number.Length == 9) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			char n9 = number[5];
			number = dollar + n4 + n5 + n6 + dot + n7 + n8 + letterM;
			return number;
		}
		else if (number.Length == 10) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			char n9 = number[5];
			number = dollar + n4 + dot + n5 + n6 + letterB;
			return number;
		}
		else if (number.Length == 11) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			char n9 = number[5];
			number = dollar + n4 + n5 + dot + n6 + n7 + letterB;
			return number;
		}
		else if (number.Length == 12) {
			char n4 = number[0];
			char n5 = number[1];
			char n6 = number[2];
			char n7 = number[3];
			char n8 = number[4];
			char n9 = number[5];
			number = dollar + n4 + n5 + n6 + dot + n7 + n8 + letterB;
			return number;
		}
		else {
			number = "over 1 trillion";
			return number;
		}
	}

	public void Main ()
	{
	}
}
