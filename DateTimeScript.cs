/*
 * Credits money earned while the game was closed, using a minute count built from the local clock.
 * On start, if an earlier run saved a stamp under "SavedtotalMinutes1", it shows Panel with the
 * elapsed minutes and the earnings, and adds those earnings to ScoreCount.money. Otherwise it
 * writes a first stamp and the flag. Once ButtonOk closes the panel, Update rewrites the stamp
 * every frame, so the next start measures from the last running frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DateTimeScript : MonoBehaviour
{
	public GameObject Panel;

	public static Text textField;

	public int totalMinutes;

	public int totalMinutes1;

	public int totalMinutesDifference;

	public bool started;

	/// <summary>
	/// Stored as 1 under "SavedNotFirstTime" after the first run. PlayerPrefs.GetInt yields 0 when
	/// the key is absent, which sends Start down the first-run branch.
	/// </summary>
	public int notFirstTime;

	public void Start ()
	{
		notFirstTime = PlayerPrefs.GetInt("SavedNotFirstTime");
		if (PlayerPrefs.HasKey("SavedtotalMinutes1") && notFirstTime == 1) {
			Panel.SetActive(true);
			totalMinutes1 = PlayerPrefs.GetInt("SavedtotalMinutes1");
			totalMinutesDifference = GetDateTimeCode() - totalMinutes1;
			long earnedMoney = totalMinutesDifference * ScoreCount.mPerSec;
			textField = (Text)GetComponent(typeof(Text));
			textField.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("You were away for: \n", totalMinutesDifference), " Minute(s)! \n "), "And earned: \n"), ToDot2(earnedMoney.ToString()));
			ScoreCount.money += earnedMoney;
		}
		else {
			PlayerPrefs.SetInt("SavedtotalMinutes1", GetDateTimeCode());
			PlayerPrefs.SetInt("SavedNotFirstTime", 1);
		}
	}

	public void Update ()
	{
		// started stays false until ButtonOk, so the stored stamp is left untouched while the away
		// panel is still showing.
		if (started) {
			PlayerPrefs.SetInt("SavedtotalMinutes1", GetDateTimeCode());
		}
	}

	public void ButtonOk ()
	{
		started = true;
		Panel.SetActive(false);
	}

	public int GetDateTimeCode ()
	{
		DateTime now = DateTime.Now;
		int year = now.Year;
		int month = now.Month;
		int day = now.Day;
		int hour = now.Hour;
		int minute = now.Minute;
		// Counts every year as 365 days and each month from the table in CalcMoMinPassedDays, then
		// adds days, hours and minutes. Month 3 adds 59 × 1440 = 84,960 minutes, day 5 adds 4 ×
		// 1440 = 5,760, and hour 10 adds 9 × 60 = 540.
		int minuteFromYears = (year - 1) * 365 * 24 * 60;
		int minuteFromMonths = CalcMoMinPassedDays(month) * 24 * 60;
		int minuteFromDays = (day - 1) * 24 * 60;
		int minuteFromHours = (hour - 1) * 60;
		int minuteFromMinute = minute;
		totalMinutes = minuteFromYears + minuteFromMonths + minuteFromDays + minuteFromHours + minuteFromMinute;
		return totalMinutes;
	}

	public void OnApplicationPause (bool paused)
	{
		if (paused) {
			Debug.Log("PAUSED");
		}
		if (!paused) {
			Debug.Log("UNPAUSED");
		}
	}

	/// <summary>
	/// Returns the days in the months before the given one for a 365-day year; for example, 4
	/// yields 31 + 28 + 31 = 90. Any value outside 1 to 12 yields 0.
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
	/// Formats up to twelve digits with a K, M or B suffix; more reads "over 1 trillion". Example:
	/// "12345" becomes "$12.34K", truncated rather than rounded.
	/// </summary>
	public string ToDot2 (string number)
	{
		string dollar = "$";
		string dot = ".";
		string letterK = "K";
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
		// 7-9 digits read as millions and 10-12 as billions, cut from the first digits the same way.
		else if (number.Length <= 9) {
			return ToDot2(number.Substring(0, number.Length - 3)).Replace(letterK, "M");
		}
		else if (number.Length <= 12) {
			// The 10 to 12 digit input is cut to 7 to 9 digits, so the inner call already ends in
			// M, which is then swapped for B: "1234567890" → "1234567" → "$1.23M" → "$1.23B".
			return ToDot2(number.Substring(0, number.Length - 3)).Replace("M", "B");
		}
		return "over 1 trillion";
	}

	public void Main ()
	{
	}
}
