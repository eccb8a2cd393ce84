/*
 * Counts how many calendar days in a row the player has visited, keeping the last visit time and
 * the streak in the Saveable dictionary. Load reads the stored streak and then calls MarkVisit, so
 * each load counts as a visit. Save writes the streak back before the base save.
 */
using System;
using UnityEngine;

public class DayCounter : Saveable
{
	public bool firstTimeToday;
	public bool firstTime;
	public int consecutiveDays;
	
	// Debug
	public string debugOverrideLastVisit;
	public string debugOverrideNow;
	
	private bool initialized = false;

	public override void Init()
	{
		initialized = true;
	}
	
	public override void AddDefaults()
	{
		SetDictionaryValue("lastVisit", DateTime.MinValue);
		SetDictionaryValue("consecutiveDays", 0);
		firstTime = true;
	}

	public override void Save()
	{
		SetDictionaryValue("consecutiveDays", consecutiveDays);
		base.Save();
	}

	public override void Load()
	{
		base.Load();
		consecutiveDays = (int)GetDictionaryEntry("consecutiveDays").Get();
		MarkVisit();
	}
	
	// Use this to advance the counter
	public void MarkVisit()
	{
		// Only calendar dates are compared. If the last visit was on day D, a visit on D keeps the
		// streak, a visit on D+1 adds one, and a later visit resets it to 1. DateTime.MinValue,
		// the default stored by AddDefaults, means there was no earlier visit. Non-empty override
		// strings go through DateTime.Parse in place of the real times.
		DateTime now = string.IsNullOrEmpty(debugOverrideNow) ? DateTime.Now : DateTime.Parse(debugOverrideNow);
		DateTime last = string.IsNullOrEmpty(debugOverrideLastVisit) ? (DateTime)GetDictionaryEntry("lastVisit").Get() : DateTime.Parse(debugOverrideLastVisit);
		firstTime = last == DateTime.MinValue;
		if (firstTime)
		{
			firstTimeToday = true;
			consecutiveDays = 1;
		}
		else if (last.Date == now.Date)
		{
			firstTimeToday = false;
		}
		else if (last.Date.AddDays(1) == now.Date)
		{
			consecutiveDays++;
			firstTimeToday = true;
		}
		else
		{
			consecutiveDays = 1;
			firstTimeToday = true;
		}
		SetDictionaryValue("lastVisit", now);
		SetDictionaryValue("consecutiveDays", consecutiveDays);
		Debug.Log("DayCounter: " + consecutiveDays + " consecutive days, first time today " + firstTimeToday + ", last visit " + last);
	}
}
