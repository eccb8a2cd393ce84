/*
 * Resets the game's static state between results tests, then drives the results screen's retry,
 * exit, next, share and game-center buttons through its dialogs. ResultsKit.Fresh either starts a
 * new world or restarts on the saved prefs. It then clears the listed singletons' instance fields,
 * reruns PlayerProfile's static constructor, and restores game mode, map type, flow manager and
 * level name. Popup and Answer use the dialog manager made by the latest Fresh.
 */
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;
using static ResultsKit;
using static ScreensKit;

// The results tests' world: the game's static state back to its start, and the scene's dialogs (ScreensKit).
static class ResultsKit
{
	/// <summary>
	/// Set by each Fresh, so Popup and Answer always use the dialogs of the latest reset.
	/// </summary>
	static DialogManager dialogs;

	// restart: the next run of the program, on the prefs saved
	public static void Fresh(bool restart = false)
	{
		if (restart)
			DataWorld.Restart();
		else
			World.Fresh();
		// (BindingFlags)60 is Instance | Static | Public | NonPublic, so a private static field
		// named instance is found and set to null.
		foreach (var t in new[] { typeof(PlayerProfile), typeof(ProgressionManager), typeof(AssetManager), typeof(GlobalDeviceInfo), typeof(AcidManager), typeof(CurrentGameInfo), typeof(ShadowRenderer) })
			t.GetField("instance", (BindingFlags)60).SetValue(null, null);
		// PlayerProfile's static constructor once more, as the next run of the program runs it
		var cctor = new DynamicMethod("PlayerProfile_cctor", null, null, typeof(PlayerProfile), true);
		cctor.GetILGenerator().Emit(OpCodes.Call, typeof(PlayerProfile).TypeInitializer);
		cctor.GetILGenerator().Emit(OpCodes.Ret);
		cctor.Invoke(null, null);
		// These defaults are EVENT, Normal, a new flow manager with no games started, all special
		// modes off, and the level "Park".
		GameManager.gameMode = GameMode.EVENT;
		GameManager.mapType = MapType.Normal;
		GameManager.flowManager = new GameManager_FlowManager();
		LadderManager.inLadderMode = DailyChallengeManager.inDailyChallengeMode = WeeklyLadderManager.inWeeklyLadderMode = false;
		AssetLibrary.assets.Clear();
		Application.loadedLevelName = "Park";
		dialogs = Dialogs();
	}

	// the title of the dialog on show, or null; Answer clicks its button
	public static string Popup() { return Shown(dialogs) ? Text(Shown(dialogs), "title") : null; }
	/// <summary>
	/// Runs two frames after the click, before the caller checks the outcome.
	/// </summary>
	public static void Answer(string button) { Click(Shown(dialogs), button); Engine.Run(2); }
	public static int Energy { get { return PlayerProfile.stats.GetIntValue("NumEnergy", false); } }
}

public class ResultsScreenTests
{
	static GUIResultsScreen Results(GameMode mode, int energy)
	{
		// Game mode and energy are set after the screen's first step, so they are in place for the
		// clicks that follow.
		Fresh();
		var r = MakeScreen<GUIResultsScreen>(new GameObject("UI").transform);
		Add<MUIButton>("exit", r.transform).replacementKey = "exit";
		Add<MUIButton>("gameCenter", r.transform).replacementKey = "gameCenter";
		r.gameObject.SetActive(true);
		Engine.Step();
		GameManager.gameMode = mode;
		PlayerProfile.stats.SetValue("NumEnergy", energy);
		return r;
	}

	[Fact]
	public void RetryInRunModeDebitsARunFreeOrPaidAndARunDryOffersARefillInTheGarage()
	{
		var r = Results(GameMode.TIMEATTACK, 2);
		r.text_retry.text = "KEY_FREE";
		// Each retry spends one energy, free or priced. A "KEY_FREE" label runs with no prompt,
		// and a priced one asks first. Two retries take 2 energy to 0 and start two games.
		Click(r.transform, "button_retry");
		Assert.Null(Popup());
		r.text_retry.text = "RETRY 5";
		Click(r.transform, "button_retry");
		Assert.Equal("key_retry key_key_easy", Popup());
		Answer("ok");
		Assert.Equal((0, 2, null), (Energy, GameManager.flowManager.gamesStarted, Popup()));
		// With no energy and the run_mode_energy_fill pref set, retry offers a refill. Confirming
		// gives 5 energy and goes to the Garage without starting a game.
		PlayerPrefs.SetInt("run_mode_energy_fill", 1);
		Click(r.transform, "button_retry");
		Assert.Equal("key_run_mode_run_dry_title", Popup());
		Answer("ok");
		Assert.Equal((5, "Garage", 2), (Energy, Application.loadedLevelName, GameManager.flowManager.gamesStarted));
	}

	[Fact]
	public void ExitAsksOnASpecialMapAndLeavesAtOnceElsewhere()
	{
		var r = Results(GameMode.EVENT, 0);
		// On a tournament map, exit asks first: cancel stays in Park and ok goes to the Garage. On
		// a normal map it leaves at once with no dialog.
		GameManager.mapType = MapType.Tournament;
		Click(r.transform, "exit");
		Answer("cancel");
		Assert.Equal("Park", Application.loadedLevelName);
		Click(r.transform, "exit");
		Assert.Equal("leave", Popup());
		Answer("ok");
		Assert.Equal("Garage", Application.loadedLevelName);
		Application.loadedLevelName = "Park";
		GameManager.mapType = MapType.Normal;
		Click(r.transform, "exit");
		Assert.Null(Popup());
		Assert.Equal("Garage", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(GameMode.EVENT, 0, MapType.Normal)]
	[InlineData(GameMode.EVENT, 1, MapType.Ladder)]
	[InlineData(GameMode.EVENT, 2, MapType.DailyEvent)]
	[InlineData(GameMode.EVENT, 3, MapType.Ladder)]
	[InlineData(GameMode.GRIND, 0, MapType.Normal)]
	[InlineData(GameMode.TIMEATTACK, 0, MapType.MultiEvent)]
	[InlineData(GameMode.CASH, 0, MapType.Normal)]
	public void NextStartsTheNextGameOfTheMode(GameMode mode, int special, MapType nextMap)
	{
		var r = Results(mode, 0);
		// special picks which flag is on: 1 ladder, 2 daily challenge, 3 weekly ladder. Each case
		// expects the mode kept, the listed next map type and one game started.
		LadderManager.inLadderMode = special == 1;
		DailyChallengeManager.inDailyChallengeMode = special == 2;
		WeeklyLadderManager.inWeeklyLadderMode = special == 3;
		Click(r.transform, "button_next");
		Assert.Equal((mode, nextMap, 1), (GameManager.gameMode, GameManager.mapType, GameManager.flowManager.gamesStarted));
	}

	[Fact]
	public void ShareShowsTheScoreOnTheShareScreenAndGameCenterPushesLeaderboards()
	{
		var r = Results(GameMode.EVENT, 0);
		// The share screen is a sibling of the results screen under UI, and share copies the score
		// text into its description. Game center leaves Leaderboards on top of UIManager's screen
		// stack.
		var share = MakeScreen<GUIShareScreen>(r.transform.parent);
		r.text_score.text = "1234";
		Click(r.transform, "button_share");
		Assert.True(share.gameObject.activeSelf);
		Assert.Equal("1234", share.text_description.text);
		Click(r.transform, "gameCenter");
		Assert.Equal(UIManager.Screens.Key.Leaderboards, UIManager.screenStack[UIManager.screenStack.Count - 1]);
	}
}
