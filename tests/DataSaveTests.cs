/*
 * Tests the save system. Saveable values and properties must survive DataWorld.Restart, and each
 * DataEntry value kind must round-trip under different cultures. Keys never saved must keep their
 * defaults, the MD5 value transforms must reverse, and DayCounter must count consecutive days.
 * TapCounter is a small Saveable that exposes its protected helpers to the tests.
 */
using System;
using System.Globalization;
using GameLogic;
using UnityEngine;
using Xunit;

/// <summary>
/// Keeps a taps count defaulting to 0 and records the count after each tap as the lastTaps
/// property. Ping is private, so PingAll reaches it by name through MessageAll.
/// </summary>
public class TapCounter : Saveable
{
	public static int pinged;
	public override void AddDefaults() { SetDictionaryValue("taps", 0); }
	public void Tap() { Increment("taps"); SetProperty("lastTaps", Taps()); }
	public object Property(string key) { return playerDataProps[key]; }
	/// <summary>
	/// Clearing the static property store makes a restart read the properties back from the save
	/// rather than from memory.
	/// </summary>
	public static void ForgetProperties() { playerDataProps.Clear(); }
	public int Taps() { return (int)GetDictionaryEntry("taps").Get(); }
	public void PingAll(Action done) { MessageAll("TapCounter", "Ping", done); }
	void Ping() { pinged++; }
}

public class DataSaveTests
{
	[Fact]
	public void SaveableValuesSurviveARestart()
	{
		World.Fresh();
		TapCounter taps = DataWorld.Scene(typeof(TapCounter)).GetComponent<TapCounter>();
		Engine.Step();
		taps.Tap();
		taps.Tap();
		// Save writes the values before Restart wipes the in-memory world.
		SaveDataInterface.Save();

		DataWorld.Restart();
		taps = DataWorld.Scene(typeof(TapCounter)).GetComponent<TapCounter>();
		Engine.Step();
		Assert.Equal(2, taps.Taps());
		Assert.Equal(2, taps.Property("lastTaps"));
		bool done = false;
		TapCounter.pinged = 0;
		taps.PingAll(() => done = true);
		// The message reaches the single TapCounter, and done has run by the time PingAll returns,
		// with no step taken.
		Assert.Equal(1, TapCounter.pinged);
		Assert.True(done);
	}

	[Fact]
	public void EachValueKindRoundTripsThroughPrefs()
	{
		World.Fresh();
		var date = new DateTime(2024, 2, 29, 13, 45, 10);
		object[] values = { 42, 2.5f, "héllo", true, date };
		var culture = CultureInfo.CurrentCulture;
		// Values saved under de-DE, which writes a comma as the decimal mark, must load unchanged
		// under en-US. The culture is restored at the end.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");	// saved under one culture, loaded under another
		for (int i = 0; i < values.Length; i++)
		{
			var e = new SaveDataInterface.DataEntry(values[i], "v" + i);
			e.Save();
			e.Save();
		}
		PlayerPrefs.Save();
		DataWorld.Restart();
		CultureInfo.CurrentCulture = new CultureInfo("en-US");
		// Each default has the type of its saved value and must be replaced by it on Load.
		object[] defaults = { 0, 0f, "", false, DateTime.MinValue };
		for (int i = 0; i < values.Length; i++)
		{
			var e = new SaveDataInterface.DataEntry(defaults[i], "v" + i);
			e.Load();
			Assert.Equal(values[i], e.Get());
		}
		CultureInfo.CurrentCulture = culture;
	}

	[Fact]
	public void AbsentPrefsKeepTheDefault()
	{
		World.Fresh();
		var e = new SaveDataInterface.DataEntry(new DateTime(2020, 1, 1), "neverSaved");
		e.Load();
		// Load on a key never saved leaves the given default in place.
		Assert.Equal(new DateTime(2020, 1, 1), e.Get());
	}

	[Fact]
	public void EachReverseUndoesItsTransform()
	{
		// Every key index in MD5.passwords must round-trip int, float, string and bool values.
		for (int key = 0; key < MD5.passwords.Length; key++)
		{
			Assert.Equal(-7, MD5.ReverseTransformValueInt(MD5.TransformValueInt(-7, key, "n"), key, "n"));
			Assert.Equal(3.25f, MD5.ReverseTransformValueFloat(MD5.TransformValueFloat(3.25f, key, "n"), key, "n"));
			Assert.Equal("a b", MD5.ReverseTransformValueString(MD5.TransformValueString("a b", key, "n"), key, "n"));
			Assert.True(MD5.ReverseTransformValueBool(MD5.TransformValueBool(true, key, "n"), key, "n"));
		}
		// Different keys must give different results for the same value.
		Assert.NotEqual(MD5.TransformValueInt(5, 0, "n"), MD5.TransformValueInt(5, 1, "n"));
	}

	/// <summary>
	/// A later visit on the same day keeps the count and is not the first today. The next calendar
	/// day, across the leap day, adds one. A gap of more than a day resets the count to 1.
	/// </summary>
	[Theory]
	[InlineData("2024-03-01", "2024-03-01 18:00", 4, false, 4)]
	[InlineData("2024-02-29", "2024-03-01", 4, true, 5)]
	[InlineData("2024-02-27", "2024-03-01", 4, true, 1)]
	public void DaysCountAcrossDates(string last, string now, int before, bool firstToday, int after)
	{
		World.Fresh();
		DayCounter days = DataWorld.Scene(typeof(DayCounter)).GetComponent<DayCounter>();
		Engine.Step();
		days.consecutiveDays = before;
		// The debug overrides fix the last visit and the current time, so MarkVisit compares the
		// given dates instead of the clock.
		days.debugOverrideLastVisit = last;
		days.debugOverrideNow = now;
		days.MarkVisit();
		Assert.Equal(after, days.consecutiveDays);
		Assert.Equal(firstToday, days.firstTimeToday);
		Assert.False(days.firstTime);
	}
}
