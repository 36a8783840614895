/*
 * Tracks time spent with the app paused or closed and credits money for it.
 * OnApplicationPause(true) and OnApplicationQuit store the GetDateTimeCode minute stamp under
 * "SavedtotalMinutes1". On resume, the elapsed minutes are multiplied by the rate stored as a
 * string under "SavedmPerSec", and a nonzero result is shown in Panel. The grant itself is
 * deferred: the pause handler sets giveMoney, and the next Update adds earnedMoney to
 * ScoreCount.money.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class OfflineMoneyScript : MonoBehaviour
{
	public GameObject Panel;

	public GameObject EarnedText;

	public int totalMinutes;

	public int totalMinutes1;

	public int totalMinutesDifference;

	public long earnedMoney;

	/// <summary>
	/// Handoff flag between the resume handler and Update. It is cleared after one grant, so each
	/// resume credits earnedMoney at most once.
	/// </summary>
	public bool giveMoney;

	public void Start ()
	{
	}

	public void Update ()
	{
		if (giveMoney) {
			ScoreCount.money += earnedMoney;
			Debug.Log("gave money?");
			giveMoney = false;
		}
	}

	public void OnApplicationPause (bool paused)
	{
		if (paused) {
			// Saving at pause gives the resume branch its starting point; DateTimeScript writes
			// and reads the same key.
			PlayerPrefs.SetInt("SavedtotalMinutes1", GetDateTimeCode());
			Debug.Log("PAUSED");
		}
		if (!paused) {
			Debug.Log("Game Unpaused");
			totalMinutes1 = PlayerPrefs.GetInt("SavedtotalMinutes1");
			// Elapsed minutes on the GetDateTimeCode scale; resuming within the same minute gives
			// 0.
			totalMinutesDifference = GetDateTimeCode() - totalMinutes1;
			Debug.Log(RuntimeServices.op_Addition("mPerSec as OFMS receives: ", UnityBuiltins.parseFloat(PlayerPrefs.GetString("SavedmPerSec"))));
			Debug.Log(RuntimeServices.op_Addition("money as OFMS receives: ", ScoreCount.money));
			// The rate comes from PlayerPrefs, not ScoreCount.mPerSec, and the cast truncates the
			// float product toward zero: 7 minutes at 2.5 gives 17.5, stored as 17.
			earnedMoney = (long)(totalMinutesDifference * UnityBuiltins.parseFloat(PlayerPrefs.GetString("SavedmPerSec")));
			Debug.Log(RuntimeServices.op_Addition("EM", earnedMoney));
			// A zero result leaves the panel hidden and giveMoney unset, so nothing is credited.
			if (earnedMoney != 0L) {
				Panel.SetActive(true);
				((Text)EarnedText.GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("You were away for: \n", totalMinutesDifference), " Minute(s)! \n "), "And earned: \n"), ToDot2(earnedMoney.ToString()));
				// Money is not added here; Update adds it on the next frame.
				giveMoney = true;
				Debug.Log("UNPAUSED if");
			}
			else {
				Debug.Log(RuntimeServices.op_Addition("totalmin ", totalMinutes1));
				Debug.Log(RuntimeServices.op_Addition("totalmindiff ", totalMinutesDifference));
				Debug.Log(RuntimeServices.op_Addition("earnedmoney ", earnedMoney));
				Debug.Log("UNPAUSED else");
				Debug.Log("_____________________");
			}
		}
	}

	public void OnApplicationQuit ()
	{
		Debug.Log("Application quitted");
		// Stamps the exit time under the key that DateTimeScript.Start reads on the next launch.
		PlayerPrefs.SetInt("SavedtotalMinutes1", GetDateTimeCode());
	}

	public void ButtonOk ()
	{
		Panel.SetActive(false);
	}

	/// <summary>
	/// Same minute count as in DateTimeScript: 365-day years, the month table, then days, hours and
	/// minutes. For example, hour 10 adds 9 × 60 = 540 minutes.
	/// </summary>
	public int GetDateTimeCode ()
	{
		DateTime now = DateTime.Now;
		int year = now.Year;
		int month = now.Month;
		int day = now.Day;
		int hour = now.Hour;
		int minute = now.Minute;
		int minuteFromYears = (year - 1) * 365 * 24 * 60;
		int minuteFromMonths = CalcMoMinPassedDays(month) * 24 * 60;
		int minuteFromDays = (day - 1) * 24 * 60;
		int minuteFromHours = (hour - 1) * 60;
		int minuteFromMinute = minute;
		totalMinutes = minuteFromYears + minuteFromMonths + minuteFromDays + minuteFromHours + minuteFromMinute;
		return totalMinutes;
	}

	/// <summary>
	/// Days before the given month in a 365-day year; for example, 12 yields 334. Values outside 1
	/// to 12 yield 0.
	/// </summary>
	public int CalcMoMinPassedDays (int month)
	{
		int days = default(int);
		if (month == 1) {
			days = 0;
			return days;
		}
		else if (month == 2) {
			days = 31;
			return days;
		}
		else if (month == 3) {
			days = 59;
			return days;
		}
		else if (month == 4) {
			days = 90;
			return days;
		}
		else if (month == 5) {
			days = 120;
			return days;
		}
		else if (month == 6) {
			days = 151;
			return days;
		}
		else if (month == 7) {
			days = 181;
			return days;
		}
		else if (month == 8) {
			days = 212;
			return days;
		}
		else if (month == 9) {
			days = 243;
			return days;
		}
		else if (month == 10) {
			days = 273;
			return days;
		}
		else if (month == 11) {
			days = 304;
			return days;
		}
		else if (month == 12) {
			days = 334;
			return days;
		}
		return 0;
	}

	/// <summary>
	/// For four or more characters, keeps the leading one to three digits and two more after the
	/// dot, dropping the rest: "98765" → "$98.76K", "1234567" → "$1.23M", "123456789012" →
	/// "$123.45B". Thirteen or more characters give "over 1 trillion".
	/// </summary>
	public string ToDot2 (string number)
	{
		string dollar = "$";
		string dot = ".";
		string letterK = "K";
		string letterM = "M";
		string letterB = "B";
		// Up to three characters only get the dollar sign, so "0" becomes "$0".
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
