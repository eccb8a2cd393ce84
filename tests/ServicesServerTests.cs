/*
 * Tests leaderboards and server time over PlayerIO. Connected resets the world, creates the score
 * index for one board and connects a player. Report switches the signed-in Facebook id before each
 * weekly score. The tests check global top scores, the current user's best, friend filtering, time
 * sync, the window of weekly ladders, and that errors reach the error callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using UnityEngine;
using Xunit;

// F7 leaderboards and server time through the game-server stand-in.
public class ServicesServerTests
{
	static PlayerIOClientDBManager Connected(string board)
	{
		World.Fresh();
		// The index covers only this board's bestScore field.
		BigDB.CreateIndex("GamePlayers", "byMaxPlayerScore" + board, true, "bestScore" + board);
		var db = new GameObject("Server").AddComponent<PlayerIOClientDBManager>();
		db.ConnectPlayer("player");
		return db;
	}

	// each player reports a weekly score as the signed-in player
	static void Report(PlayerIOClientDBManager db, string board, params object[] idsAndScores)
	{
		for (int i = 0; i < idsAndScores.Length; i += 2)
		{
			userAccount.playerIDFromFB = (string)idsAndScores[i];
			db.ReportWeeklyScore(board, (int)idsAndScores[i + 1], DateTime.Now);
		}
	}

	[Fact]
	public void WeeklyScoresReachTheLeaderboardsAndTheServerTimeSyncs()
	{
		var db = Connected("W1");
		Report(db, "W9", "carl", 100);	// a friend who never scored on W1
		// "me" reports 500 then 400 and keeps its best of 500, so the top two are ann with 800 and
		// me with 500.
		Report(db, "W1", "ann", 800, "bob", 300, "me", 500, "me", 400);
		List<PlayerIOClientDBManager.LeaderboardScore> top = null;
		db.GetGlobalTopScores("W1", 2, s => top = s, null);
		Assert.Equal(new[] { "ann", "me" }, top.Select(s => s.key));
		Assert.Equal(new long[] { 800, 500 }, top.Select(s => s.score));
		long mine = 0;
		db.GetCurrentUserTopScore("W1", s => mine = s.score);
		Assert.Equal(500, mine);
		List<PlayerIOClientDBManager.LeaderboardScore> friends = null;
		// carl scored only on W9 and nobody never scored, so bob is the only friend returned.
		db.GetFriendsTopScores("W1", new[] { "bob", "carl", "nobody" }, s => friends = s, null);
		Assert.Equal("bob", friends.Single().key);

		var logs = new List<string>();
		Application.LogCallback log = (m, s, t) => logs.Add(m);
		Application.logMessageReceived += log;
		// The offset is set to one day first, so a result within a second of zero shows that
		// GetServerTime replaced it.
		ConnectManager.scoreManager.offsetTime = TimeSpan.FromDays(1);
		db.GetServerTime();
		Application.logMessageReceived -= log;
		Assert.InRange(ConnectManager.scoreManager.offsetTime.TotalSeconds, -1, 1);
		Assert.DoesNotContain("Time sync failed", logs);
	}

	[Fact]
	public void TheLadderMapReadsTheLastWeeks()
	{
		var db = Connected("W1");
		BigDB.CreateIndex("WeeklyLadders", "byWeek", false, "weekNumber");
		Client client = null;
		PlayerIO.Connect("game", "public", "admin", "", "", c => client = c, null);
		// Sets both the current and next week to 10 in the GlobalConfig object the ladder map
		// reads.
		client.BigDB.LoadOrCreate("GlobalConfig", "bdca06f8-6e64-4978-a5ce-a3a51b5a9f1a", o => { o.Set("currentWeek", 10); o.Set("nextWeek", 10); o.Save(); }, null);
		foreach (int week in new[] { 2, 3, 10, 12 })
			client.BigDB.LoadOrCreate("WeeklyLadders", "w" + week, o => { o.Set("weekNumber", week); o.Save(); }, null);
		List<PlayerIOClientDBManager.WeeklyLadderRun> ladder = null;
		db.GetWeeklyLadderMap(l => ladder = l, null);
		Assert.Equal(2, ladder.Count);	// weeks 3 and 10: the eight weeks up to the current one
	}

	[Fact]
	public void ErrorsReachTheHandlers()
	{
		var db = Connected("W2");
		var offline = new GameObject("Offline").AddComponent<PlayerIOClientDBManager>();
		var errors = new List<string>();
		// This manager never connected, so its calls fail, the first with "Client is not
		// initialized"; the connected one fails on a board with no data.
		offline.GetGlobalTopScores("W2", 5, null, e => errors.Add(e.Message));
		offline.GetGlobalRank("W2", "", 1, null, e => errors.Add(e.Message));
		db.GetGlobalTopScores("Missing", 5, null, e => errors.Add(e.Message));
		Assert.Equal(3, errors.Count);
		Assert.StartsWith("Client is not initialized", errors[0]);
	}
}
