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
	}
	
	public override void AddDefaults()
	{
	}

	public override void Save()
	{
	}

	public override void Load()
	{
	}
	
	// Use this to advance the counter
	public void MarkVisit()
	{
	}
}
