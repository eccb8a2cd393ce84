/*
 * Opens one panel screen at a time over a hidden previous screen and drives it through its named
 * children. Where a screen spends money or asks for confirmation, the economy scene and dialogs
 * are set up first. Show builds a fresh GUIManager, the previous screen, and the screen with a
 * child for each public field. Open switches to the previous screen, pushes the new one on top,
 * and steps a frame so the screen fills in. The tests cover the share, stats, sticker purchase,
 * tune-up and warm-up screens.
 */
using Prime31;
using UnityEngine;
using Xunit;
using static ScreensKit;

public class ScreensPanelTests
{
	// a screen over a previous one, with a child for each of its button, text, image and panel fields
	static T Show<T>(out RecordingScreen previous) where T : GUIScreenBase
	{
		// Emptying the back stack means close buttons can only return to screens opened in this
		// test.
		new GameObject("UI").AddComponent<GUIManager>().ClearBackStack();
		previous = Hidden<RecordingScreen>("Previous", null);
		return MakeScreen<T>(null);
	}

	static void Open(GUIScreenBase previous, GUIScreenBase screen)
	{
		GUIManager.ChangeScreen(previous);
		// Opening the previous screen first puts it under the new one, so a close or finish
		// returns there.
		GUIManager.ChangeScreen(screen, true, false);
		Engine.Step();
	}

	[Fact]
	public void ShareScreenTweetsAndGrantsTheRewardOnce()
	{
		World.Fresh();
		var inventory = EconomyManagersTests.Scene().GetComponent<SimpleInventoryManager>();
		Dialogs();
		var share = Show<GUIShareScreen>(out var previous);
		share.Setup("Scored 900", "fb 900", "tw 900");
		TwitterBinding.loggedIn = true;
		TwitterBinding.posts.Clear();
		Open(previous, share);
		Assert.Equal("Scored 900", Text(share.transform, "text_description"));
		Assert.Equal("+5", Text(share.transform, "text_twitterAward"));

		Click(share.transform, "button_twitter");
		Click(share.transform, "button_twitter");
		Assert.Equal(2, TwitterBinding.posts.Count);
		// Both clicks tweet, but the +5 award is granted only once. The balance starts at 10, as
		// the tune-up test's 10 - 8 = 2 shows, and ends at 15. The award text is hidden
		// afterwards.
		Assert.Equal(15, inventory.premiumCurrency);
		Assert.False(share.text_twitterAward.gameObject.activeSelf);
		Click(share.transform, "button_close");
		Assert.True(previous.gameObject.activeSelf);
	}

	[Fact]
	public void StatsScreenFillsItsListOnceAndOpensItsInfoDialogs()
	{
		World.Fresh();
		var m = Dialogs();
		JsonManager.Load();
		// Entry 1951 is catalogued and the list asset refers to it, so the screen resolves its one
		// row through JsonManager by the path set below.
		JsonManager.CatalogEntry(typeof(StatsEntry), new StatsEntry { id = 1951, left_headingEntry = new ManagedEntryRef(), right_headingEntry = new ManagedEntryRef() });
		var data = ScriptableObject.CreateInstance<ListDataWrapper>();
		data.name = "StatsList";
		data.data = new ListData { entries = new[] { new ManagedEntryRef(1951) } };
		JsonManager.AddAsset(data);
		var stats = Show<GUIStatsScreen>(out var previous);
		stats.listDataPath = new RemoteSyncFolderRef("Json/StatsList");
		Add<MUIButton>("statInfo", stats.transform).replacementKey = "statInfo";
		Open(previous, stats);
		// Opening twice still leaves one row, so the list is filled only on the first open.
		Open(previous, stats);
		Assert.Equal(1, stats.list.elementParent.childCount);
		Click(stats.transform, "statInfo");
		Assert.Equal("STATS", Text(Shown(m), "title"));
	}

	[Fact]
	public void StickerScreenBuysWhenAffordableAndEquips()
	{
		World.Fresh();
		var scene = EconomyManagersTests.Scene();
		var m = Dialogs();
		var sticker = Show<GUIStickerPurchaseScreen>(out var previous);
		var entry = new StickerEntry { item = new ManagedEntryRef(1122), slot = new ManagedEntryRef(1002),
			baseCurrencyCost = 100, premiumCurrencyCost = 20, icon = new AssetManagerRef("Art/Blank") };
		GUIManager.ChangeScreen(previous);
		// Clicking the entry with a null sender opens the purchase screen, which after a frame
		// shows the premium cost of 20.
		entry.StickerClickedCallback(null);
		Engine.Step();
		Assert.Equal("20", Text(sticker.transform, "text_gold"));

		Click(sticker.transform, "button_gold");
		// With 10 premium against a cost of 20, buying with gold raises the not-enough-gold dialog
		// instead.
		Assert.Equal("NOT ENOUGH GOLD", Text(Shown(m), "title"));
		m.CloseDialog(false);
		Engine.Step();
		Click(sticker.transform, "button_cash");
		// Paying 100 cash leaves 400. OK on the confirmation then equips item 1122 in slot 1002
		// and returns to the previous screen.
		Assert.Equal(400, scene.GetComponent<SimpleInventoryManager>().baseCurrency);
		Click(Shown(m), "ok");
		Assert.Equal(1122, (int)scene.GetComponent<EquipmentManager>().equipmentSlots[1002].Get());
		Assert.True(previous.gameObject.activeSelf);
	}

	[Fact]
	public void TuneUpScreenPricesItsTiersConfirmsAndSpends()
	{
		World.Fresh();
		var inventory = EconomyManagersTests.Scene().GetComponent<SimpleInventoryManager>();
		var m = Dialogs();
		var tuneUp = Show<GUITuneUpScreen>(out var previous);
		Open(previous, tuneUp);
		Assert.Equal("8", Text(tuneUp.transform, "text_priceMedium"));
		Assert.Equal("120", Text(tuneUp.transform, "text_durationLarge"));

		// The medium tier costs 8 premium, so confirming takes the balance from 10 to 2 and stores
		// the end time under TuneUpEndTime.
		Click(tuneUp.transform, "button_medium");
		Click(Shown(m), "ok");
		Assert.Equal(2, inventory.premiumCurrency);
		Assert.True(PlayerPrefs.HasKey("TuneUpEndTime"));
	}

	[Fact]
	public void WarmupScreenShowsItsTextsAndStepsThroughTutorialPanels()
	{
		World.Fresh();
		var warmup = Show<GUIWarmupScreen>(out var previous);
		// The warm-up screen reads static fields, so they are set before Open. A null logo hides
		// screen_logo, and tutorial B at count 0 shows the directional panel.
		GUIWarmupScreen.title = "Warm up";
		GUIWarmupScreen.score = "1000";
		GUIWarmupScreen.icon = ScriptableObject.CreateInstance<MUITextureAsset>();
		GUIWarmupScreen.logo = null;
		GUIWarmupScreen.isTutorialA = false;
		GUIWarmupScreen.isTutorialB = true;
		GUIWarmupScreen.tutorialBCount = 0;
		Open(previous, warmup);
		Assert.Equal("Warm up", Text(warmup.transform, "text_title"));
		Assert.False(warmup.screen_logo.activeSelf);
		Assert.True(warmup.screen_tutorial_directional.activeSelf);

		// Raising the count to 2 switches to the bail panel on the next frame. Continue then
		// clears the tutorial flag and closes the screen.
		GUIWarmupScreen.tutorialBCount = 2;
		Engine.Step();
		Assert.False(warmup.screen_tutorial_directional.activeSelf);
		Assert.True(warmup.screen_tutorial_bail.activeSelf);
		Click(warmup.transform, "button_continue");
		Assert.False(GUIWarmupScreen.isTutorialB);
		Assert.False(warmup.gameObject.activeSelf);
	}
}
