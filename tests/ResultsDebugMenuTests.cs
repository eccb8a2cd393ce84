/*
 * Tests the customizable debug menu: how many buttons it builds, its show/hide toggle, and what
 * its actions do to the profile, prefs, HUD, shadows, notifications and progressions. Menu resets
 * the world through ResultsKit.Fresh and gives the menu a button prefab with a label and an info
 * prefab holding a list and a text. It then steps once so the menu builds. Do clicks the one
 * button with each label in turn and steps once after all of them; if a label matches no button or
 * several, Single throws.
 */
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

	/// <summary>
	/// Inactive buttons are included, since the action list starts hidden.
	/// </summary>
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
		// There are 4 + 33 + 1 = 38 buttons. The list starts hidden, "Debug" shows and hides it,
		// and an action clicked in between still runs.
		Assert.Equal(4 + 33 + 1, Buttons(m).Length);
		Assert.False(list.gameObject.activeSelf);
		Do(m, "Debug");
		Assert.True(list.gameObject.activeSelf);
		Do(m, "Add XP 100", "Debug");
		Assert.False(list.gameObject.activeSelf);
		Assert.Equal(100, PlayerProfile.Instance().xp);
	}

	[Fact]
	public void BaseActionsDeleteSavesHideTheHudReInitAndDisable()
	{
		var m = Menu();
		var hud = MakeScreen<GUIScreenBase>(null);
		GUIManager.ChangeScreen(hud, false, true);
		PlayerPrefs.SetInt("saved", 1);
		// After ReInit the menu still has 38 buttons, so rebuilding doesn't duplicate them.
		Do(m, "DeleteSaveData", "DisableHUD", "ReInit");
		Assert.False(PlayerPrefs.HasKey("saved"));
		Assert.False(hud.gameObject.activeSelf);
		Assert.Equal(38, Buttons(m).Length);
		// Both must be off: the menu component and its first child.
		Do(m, "DisableDebugMenu");
		Assert.False(m.enabled || m.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void ActionsChangeThePlayersState()
	{
		var m = Menu();
		EconomyManagersTests.Scene();
		var p = PlayerProfile.Instance();
		Add<BoostManager>("Boosts", null).boostPurchaseData = new PurchasableCountEntryData { entries = new[] { new PurchasableCountEntry() } };
		Add<AssetLibrary>("Library", null).data = new AssetLibraryData { entries = new[] { new AssetLibraryEntry { lightShadowStrength = 0.5f } } };
		var sun = Add<CascadedShadows>("sun", Add<ShadowRenderer>("Shadows", null).transform).gameObject.AddComponent<Light>();
		MenuGlobals.Instance.sceneToReturnTo = "Beach";
		var note = new GameObject("Notification").transform;
		Add<BitmapTextRenderer>("message", note).replacementKey = "message";
		var notes = Add<NotificationManager>("Notes", null);
		notes.additionalDialogPrefabs = new[] { note };
		notes.NotificationTime = 9;
		// All the objects these actions need are made before the first click.
		Do(m, "Add 100 Cash", "Add 100 Gold", "Sub 50 Gold", "Add 1 Gold", "Add XP 1000", "FillEnergy", "ConsumeEnergy", "Add Stats", "GiveBoosts",
			"ToggleMarkers", "ToggleAutoPlay", "EndRun", "SaveGame", "AddScore", "Goto Scan Screen", "ToggleLowEnd", "RefreshDailyEvents", "ShadowsOn", "Load TestLine", "TestNotifications");
		// Gold goes up by 100 − 50 + 1 = 51, and FillEnergy then ConsumeEnergy leaves 5 − 1 = 4.
		// XP is also saved under the PlayerProfile_xp pref.
		Assert.Equal((601, 61, 1001, 1001, 4, 1, 1, 1, 1), (p.cash, p.gold, p.xp, PlayerPrefs.GetInt("PlayerProfile_xp"), Energy,
			PlayerProfile.stats.GetIntValue("Test Integer Stat", false), p.boostManager.boosts.Count, AcidManager.Instance().netSaves, CurrentGameInfo.Instance().currentGameProgress.Count));
		Assert.True(TuningDataWrapper.Live.Setting_UseInputMarkers && TuningDataWrapper.Live.Setting_AutoPlay && GlobalDeviceInfo.Instance().hasOptedForLowGraphics);
		// After these actions the level loaded is MenuGlobals' sceneToReturnTo, the end-run screen
		// and menu screen are set, the light has the library's 0.5 shadow strength, and daily
		// events are stamped with today's UTC date.
		Assert.Equal(("Beach", "Screen_End_Run", "ScanDecisionScreen", 0.5f, DateTime.UtcNow.Date), (Application.loadedLevelName, ProgressionManager.Instance().endRunScreen, MMenu.currentScreen, sun.shadowStrength, p.dailyEventManager.generatedOn));
		// The notification is built from the extra dialog prefab, with "Test" written into its
		// message part.
		Assert.Equal("Test", notes.transform.GetChild(0).Find("message").GetComponent<BitmapTextRenderer>().text);
		// These actions bring energy and boosts back to zero and turn off the light and its debug
		// quad.
		Do(m, "Remove Stats", "ClearBoosts", "ShadowsOff");
		Assert.Equal(0, Energy + p.boostManager.boosts.Count);
		Assert.False(sun.enabled || sun.GetComponent<CascadedShadows>().renderCSMDebugQuad);
	}

	[Fact]
	public void OnTheShippedDataTheMenuSharesThePurseKeepsEnergyUnlocksDecksAndDumpsTheProgressions()
	{
		var m = Menu();
		var inventory = EconomyManagersTests.Scene().GetComponent<SimpleInventoryManager>();
		string log = "";
		Application.LogCallback keep = (text, trace, type) => log += text;
		Application.logMessageReceived += keep;
		Do(m, "Debug", "Add 100 Gold", "UnlockAll", "FillEnergy", "Downtown Progression");
		// The menu's gold and the inventory's premium currency are one purse, 10 + 100 = 110.
		// UnlockAll grants item 1102, and the Downtown progression pays 150 cash.
		Assert.Equal((110, 1, 150), (inventory.premiumCurrency, inventory.GetItemCount(1102), ProgressionManager.Instance().payout.cash));
		Do(m, "Skatepark Progression", "DumpProgression", "PrintMemory", "DumpLineInputs");
		Application.logMessageReceived -= keep;
		// The dump actions' log output is gathered through the callback, which is removed before
		// these checks.
		Assert.Contains("Skater\tv1 total tricks\r\nSkater\tv2 total tricks\r\nSkater\tv2 total tricks\r\n", log);
		Assert.Contains("Kick Flip", log);
		Assert.Equal((200, "Skatepark"), (ProgressionManager.Instance().payout.cash, PlayerProfile.Instance().currentProgressionData.displayName));
		// The info panel is the menu's child 1, and it reports 2 progression data wrappers.
		Assert.Contains("ProgressionDataWrapper: 2", m.transform.GetChild(1).Find("text").GetComponent<BitmapTextRenderer>().text);
		Assert.False(m.GetComponentInChildren<MUIList>(true).gameObject.activeSelf);
		// Quitting and restarting on the saved prefs shows that the filled energy of 5 was kept,
		// and a time attack run is allowed.
		Engine.Quit();
		Fresh(true);
		Assert.True(TimeAttackManager.CanRun());
		Assert.Equal(5, Energy);
	}
}
