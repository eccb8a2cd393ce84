/*
 * Checks analytics through recording event lists. Started resets the build keys, the static event
 * lists and the Fuse flag, then adds an AnalyticsManager and steps a frame so its session opens
 * with the debug key. The tests cover bucketed session and level counters, crash detection from a
 * run that was never marked closed, and error logging that sends each message once. They also
 * cover Fuse events sent as one level line, pause and idle-resume handling, and the query string
 * of a Google Analytics hit.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// F1 analytics and F2 Google Analytics hits.
public class ServicesAnalyticsTests
{
	// a fresh world with the services' keys and a started AnalyticsManager
	static void Started()
	{
		World.Fresh();
		MasterObject._build = new BuildSetting { debugLocalyticsID = "LD", localyticsID = "L", googleID = "UA-1", googleDomainName = "game.example", fuseAPIKeyDebug = "FD", buildName = "Game", bundleVersion = "1.2" };
		Analytics.fuseStarted = false;
		LocalyticsSession.events.Clear();
		FuseAPI.events.Clear();
		new GameObject("Analytics").AddComponent<AnalyticsManager>();
		Engine.Step();
	}

	/// <summary>
	/// Returns the attributes of the most recent event with that name; it throws if no such event
	/// was sent.
	/// </summary>
	static Dictionary<string, object> Last(string name) { return LocalyticsSession.events.Last(e => e.Key == name).Value; }

	[Fact]
	public void SessionSummaryIsBucketedAndStartsAfresh()
	{
		Started();
		Assert.Equal("LD", LocalyticsSession.appKey);
		AnalyticsManager.IncrementKey("Bails");
		// Bails is 1 from IncrementKey plus 2 here, so the total of 3 lands in the 1-5 bucket.
		AnalyticsManager.LevelAndSessionCounter("Bails", 2);
		AnalyticsManager.SessionCounter("Jumps", 150);
		AnalyticsManager.SessionCounter("Falls", 10000);
		AnalyticsManager.SessionCounterNoBuckets("Coins", 7);
		AnalyticsManager.LevelAndSessionEvent("Menu", "Shop");
		AnalyticsManager.ReportSession();
		var sent = Last("Session");
		Assert.Equal("1-5", sent["Bails"]);	// the data's buckets 1, 5, 20
		Assert.Equal("100-200", sent["Jumps"]);	// the default buckets
		Assert.Equal("10000+", sent["Falls"]);	// a threshold count goes in the bucket above
		Assert.Equal(7, sent["Coins"]);
		Assert.Equal("Shop", sent["Menu"]);
		// A second report right after sends an empty session, so session counters start again once
		// reported, while the level report still carries Bails.
		AnalyticsManager.ReportSession();
		Assert.Empty(Last("Session"));
		AnalyticsManager.ReportLevel();
		Assert.Equal("1-5", Last("Level")["Bails"]);
	}

	[Fact]
	public void AnUnclosedLastRunCountsAsACrash()
	{
		World.Fresh();
		LocalyticsSession.events.Clear();
		Analytics.DetectCrash();	// the first run
		Analytics.DetectCrash();	// the next run, the first never closed
		Analytics.SetClosed();
		Analytics.DetectCrash();
		// Only the second call finds the previous run unclosed; the third comes after SetClosed,
		// so one crash is counted and sent.
		Assert.Equal(1, PlayerPrefs.GetInt("CrashCount"));
		Assert.Single(LocalyticsSession.events, e => e.Key == "Crash");
		// A 300-character event name is cut to 255.
		Analytics.Event(new string('x', 300));
		Assert.Equal(255, LocalyticsSession.events.Last().Key.Length);
	}

	[Fact]
	public void ErrorsAreSentOncePerMessage()
	{
		Started();
		Debug.LogError("disk full");
		Debug.LogError("disk full");
		Debug.LogWarning("low disk");
		Debug.LogError("no disk");
		var errors = LocalyticsSession.events.Where(e => e.Key == "Error").Select(e => e.Value["Message"]).ToList();
		// The repeated "disk full" is dropped, and the warning is not sent because only errors
		// are.
		Assert.Equal(1, errors.Count(m => (string)m == "disk full"));
		Assert.Contains("no disk", errors);
		Assert.DoesNotContain("low disk", errors);
	}

	[Fact]
	public void FuseEventsWaitForItsSessionAndLevelKeysMayRepeat()
	{
		Started();
		// Clearing the flag makes the early event arrive before StartFuse. It does not appear
		// among the recorded events at the end.
		Analytics.fuseStarted = false;
		Analytics.FuseEvent("Early");
		Analytics.StartFuse();
		Assert.True(Analytics.fuseStarted);

		AnalyticsManager.FuseLevelEvent("Score", 10);
		// A repeated level key keeps its last value, 20, and the parameter joins it in the single
		// Level line.
		AnalyticsManager.FuseLevelEvent("Score", 20);
		AnalyticsManager.FuseParameter("Map", "Park");
		AnalyticsManager.ReportLevel();
		Assert.Equal(new[] { "Level Score=20,Map=Park" }, FuseAPI.events);
	}

	[Fact]
	public void PauseReportsAndClosesAndAnIdleResumeStartsANewSession()
	{
		Started();
		AnalyticsManager.SessionCounterNoBuckets("Coins", 3);
		// Pausing sends the session report, logs LevelDidPause, closes the session and records a
		// clean close.
		Engine.Pause(true);
		Assert.Equal(3, Last("Session")["Coins"]);
		Assert.Contains(LocalyticsSession.events, e => e.Key == "LevelDidPause");
		Assert.False(LocalyticsSession.isOpen);
		Assert.Equal(1, PlayerPrefs.GetInt("SuccessfullyClosed"));
		Engine.Pause(false);	// back at once: the same session
		Assert.True(LocalyticsSession.isOpen);
		Engine.Pause(true);
		Assert.Equal(3, Last("Session")["Coins"]);
		// After 301 * 60 frames idle, the resume clears the clean-close flag and starts a new
		// session whose counters are empty.
		Engine.Run(301 * 60);
		Engine.Pause(false);
		Assert.Equal(0, PlayerPrefs.GetInt("SuccessfullyClosed"));
		AnalyticsManager.ReportSession();
		Assert.Empty(Last("Session"));
	}

	[Fact]
	public void GoogleHitsCarryTheEventCustomVarsAndCookie()
	{
		Started();
		WWW.requestedURLs.Clear();
		var google = new GoogleBinding();
		google.StartSession("UA-1", "game.example");
		// Six custom vars are set, but utme carries only v1 to v5, each with the value 3 in its
		// 11(...) part.
		for (int i = 1; i <= 6; i++) google.SetCustomVar("v" + i, "x" + i);
		google.TagEventWithAttributes("Shop", new Dictionary<string, object> { { "Buy", "Board" } });
		string url = WWW.UnEscapeURL(WWW.requestedURLs.Single());
		Assert.Contains("__utm.gif?", url);
		Assert.Contains("utmac=UA-1", url);
		Assert.Contains("utmhn=game.example", url);
		Assert.Contains("utme=5(Shop*Buy*Board)8(v1*v2*v3*v4*v5)9(x1*x2*x3*x4*x5)11(3*3*3*3*3)", url);
		Assert.Matches(@"__utma=\d+\." + PlayerPrefs.GetString("GooglePlayerID") + @"\.", url);	// the player's kept id
	}
}
