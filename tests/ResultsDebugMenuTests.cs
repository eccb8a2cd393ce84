using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static ResultsKit;
using static ScreensKit;

public class ResultsDebugMenuTests
{
	// a debug menu whose button prefab is a button with a label and whose info prefab holds a list and a text
	static CustomizableDebugMenu Menu()
	{
		Fresh();
		var m = Add<CustomizableDebugMenu>("Debug", null);
		m.oneButtonPrefab = Add<MUIButton>("Button", null).transform;
		Add<BitmapTextRenderer>("label", m.oneButtonPrefab);
		m.infoPrefab = Add<MUIList>("list", new GameObject("Info").transform).transform.parent;
		Add<BitmapTextRenderer>("text", m.infoPrefab);
		Engine.Step();
		return m;
	}

	static MUIButton[] Buttons(DebugMenu m) { return m.GetComponentsInChildren<MUIButton>(true); }
	static void Do(DebugMenu m, params string[] labels)
	{
		foreach (string l in labels) Buttons(m).Single(b => b.GetComponentInChildren<BitmapTextRenderer>(true).text == l).SimulateClick();
		Engine.Step();
	}

	[Fact]
	public void StartBuildsTheToggleAndAListOfActionsThatAct()
	{
		var m = Menu();
		var list = m.GetComponentInChildren<MUIList>(true);
		Assert.Equal(4 + 33 + 1, Buttons(m).Length);
		Assert.False(list.gameObject.activeSelf);
		Do(m, "Debug");
		Assert.True(list.gameObject.activeSelf);
		Do(m, "Add 100 Gold", "Debug");
		Assert.False(list.gameObject.activeSelf);
		Assert.Equal(100, PlayerProfile.Instance().gold);
	}

	[Fact]
	public void BaseActionsDeleteSavesHideTheHudReInitAndDisable()
	{
		var m = Menu();
		var hud = MakeScreen<GUIScreenBase>(null);
		GUIManager.ChangeScreen(hud, false, true);
		PlayerPrefs.SetInt("saved", 1);
		Do(m, "DeleteSaveData", "DisableHUD", "ReInit");
		Assert.False(PlayerPrefs.HasKey("saved"));
		Assert.False(hud.gameObject.activeSelf);
		Assert.Equal(38, Buttons(m).Length);
		Do(m, "DisableDebugMenu");
		Assert.False(m.enabled || m.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void ActionsChangeThePlayersState()
	{
		var m = Menu();
		var p = PlayerProfile.Instance();
		p.boardUnlockManager.GetDeckMetaData(10001, true);
		Add<BoostManager>("Boosts", null).boostPurchaseData = new PurchasableCountEntryData { entries = new[] { new PurchasableCountEntry() } };
		Add<AssetLibrary>("Library", null).data = new AssetLibraryData { entries = new[] { new AssetLibraryEntry { lightShadowStrength = 0.5f } } };
		var sun = Add<CascadedShadows>("sun", Add<ShadowRenderer>("Shadows", null).transform).gameObject.AddComponent<Light>();
		MenuGlobals.Instance.sceneToReturnTo = "Beach";
		var note = new GameObject("Notification").transform;
		Add<BitmapTextRenderer>("message", note).replacementKey = "message";
		var notes = Add<NotificationManager>("Notes", null);
		notes.additionalDialogPrefabs = new[] { note };
		notes.NotificationTime = 9;
		Do(m, "Add 100 Cash", "Add 100 Gold", "Sub 50 Gold", "Add 1 Gold", "Add XP 1000", "FillEnergy", "ConsumeEnergy", "UnlockAll", "Add Stats", "GiveBoosts",
			"ToggleMarkers", "ToggleAutoPlay", "EndRun", "SaveGame", "AddScore", "Goto Scan Screen", "ToggleLowEnd", "RefreshDailyEvents", "ShadowsOn", "Load TestLine", "TestNotifications");
		Assert.Equal((101, 51, 1001, 101, 4, 1, 1, 1, 1, 1), (p.cash, p.gold, p.xp, PlayerPrefs.GetInt("PlayerProfile_cash"), Energy, p.boardUnlockManager.purchasedDecks.Count,
			PlayerProfile.stats.GetIntValue("Test Integer Stat", false), p.boostManager.boosts.Count, AcidManager.Instance().netSaves, CurrentGameInfo.Instance().currentGameProgress.Count));
		Assert.True(TuningDataWrapper.Live.Setting_UseInputMarkers && TuningDataWrapper.Live.Setting_AutoPlay && GlobalDeviceInfo.Instance().hasOptedForLowGraphics);
		Assert.Equal(("Beach", "Screen_End_Run", "ScanDecisionScreen", 0.5f, DateTime.UtcNow.Date), (Application.loadedLevelName, ProgressionManager.Instance().endRunScreen, MMenu.currentScreen, sun.shadowStrength, p.dailyEventManager.generatedOn));
		Assert.Equal("Test", notes.transform.GetChild(0).Find("message").GetComponent<BitmapTextRenderer>().text);
		Do(m, "Remove Stats", "ClearBoosts", "ShadowsOff");
		Assert.Equal(0, Energy + p.boostManager.boosts.Count);
		Assert.False(sun.enabled || sun.GetComponent<CascadedShadows>().renderCSMDebugQuad);
	}

	[Fact]
	public void DumpsPrintProgressionLineInputsAndMemory()
	{
		var m = Menu();
		var chars = ScriptableObject.CreateInstance<CharacterEntryDataWrapper>();
		chars.data = new CharacterEntryData { name = "Skater", entries = new[] { new CharacterEntry { id = 9907, character = chars } } };
		var prog = ScriptableObject.CreateInstance<ProgressionDataWrapper>();
		prog.name = "PROGRESSION_Progression_Skatepark_NonVIP";
		prog.data = new ProgressionData { id = 9907, freeMapPayout = new CashPayout { cash = 10 }, tricksToLand = new[] { TrickName.Ollie, TrickName.KickFlip } };
		Add<AssetManager>("Assets", null).allAssets = new System.Collections.Generic.List<UnityEngine.Object> { chars, prog };
		string log = "";
		Application.LogCallback keep = (text, trace, type) => log += text;
		Application.logMessageReceived += keep;
		Do(m, "Debug", "DumpProgression", "Skatepark Progression", "PrintMemory", "DumpLineInputs");
		Application.logMessageReceived -= keep;
		Assert.Contains("Skater\tv2 total tricks", log);
		Assert.Contains("Kick Flip", log);
		Assert.Equal(10, ProgressionManager.Instance().payout.cash);
		Assert.Same(prog.data, PlayerProfile.Instance().currentProgressionData);
		Assert.Contains("ProgressionDataWrapper: 1", m.transform.GetChild(1).Find("text").GetComponent<BitmapTextRenderer>().text);
		Assert.False(m.GetComponentInChildren<MUIList>(true).gameObject.activeSelf);
	}
}
