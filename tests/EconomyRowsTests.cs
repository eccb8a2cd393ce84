/*
 * Checks the rows that ListInitializer builds from list data: how many shop rows there are, what
 * their buttons do to currency, stock and equipment, which entries give no row, and what the stats
 * and map rows write into their parts. Every test starts from World.Fresh and the economy scene
 * from EconomyManagersTests. Row parts are Replaceable components that answer to their replacement
 * key.
 */
using System;
using UnityEngine;
using Xunit;

// D5: shop and list rows, made by ListInitializer from the list data.
public class EconomyRowsTests
{
	// a row part that keeps what its key is given
	class Probe : Replaceable
	{
		/// <summary>
		/// Keeps the last value sent to this part's own key. Other keys leave it unchanged, so a
		/// test can tell which key a row wrote to.
		/// </summary>
		public object value;
		public override void Replace(string key, object replacement) { if (key == replacementKey) value = replacement; }
	}

	/// <summary>
	/// Puts a SkinManager on the row only if it has none, so adding several parts to one row adds
	/// just one SkinManager.
	/// </summary>
	static T Part<T>(Transform row, string key) where T : Replaceable
	{
		if (row.GetComponent<SkinManager>() == null)
			row.gameObject.AddComponent<SkinManager>();
		// The part's GameObject is named after its key, and the same key is set as its
		// replacementKey.
		T part = new GameObject(key).AddComponent<T>();
		part.replacementKey = key;
		part.transform.parent = row;
		return part;
	}

	[Fact]
	public void ShopListsValidRowsWhoseButtonsBuyEquipAndOpen()
	{
		World.Fresh();
		GameObject scene = EconomyManagersTests.Scene();
		SimpleInventoryManager inventory = scene.GetComponent<SimpleInventoryManager>();
		GameObject shop = new GameObject("Shop");
		MUIList list = shop.AddComponent<MUIList>();
		ListInitializer rows = shop.AddComponent<ListInitializer>();
		rows.UseMUIList = true;
		rows.listDataPath = new RemoteSyncFolderRef("ShopList");
		// One engine step lets ListInitializer load the ShopList data and fill the list with four
		// rows.
		Engine.Step();
		Assert.Equal(4, list.elementParent.childCount);

		// Parts are added after the rows exist, so RefreshEntries has to run before the entries
		// write into them. Row 0 is the drink, row 1 the board and row 3 a category.
		MUIButton drink = Part<MUIButton>(list.elementParent.GetChild(0), "button");
		Probe count = Part<Probe>(list.elementParent.GetChild(0), "count");
		MUIButton board = Part<MUIButton>(list.elementParent.GetChild(1), "button");
		MUIButton category = Part<MUIButton>(list.elementParent.GetChild(3), "button");
		ListEntryData.RefreshEntries(list);
		// The drink's count starts at "0", and one click buys one, which shows as "1".
		Assert.Equal("0", count.value);
		drink.SimulateClick();
		Assert.Equal("1", count.value);
		// Buying the board leaves 200 base currency and puts item 1102 into equipment slot 1001.
		board.SimulateClick();
		Assert.Equal(200, inventory.baseCurrency);
		Assert.Equal(1102, scene.GetComponent<EquipmentManager>().equipmentSlots[1001].Get());

		// The category click takes effect on the next step: the list is refilled with a single row
		// whose custom data is deck shop collection entry 2501.
		category.SimulateClick();
		Engine.Step();
		Assert.Equal(1, list.elementParent.childCount);
		Assert.Same(JsonManager.GetEntry<DeckShopCollectionEntry>(2501), list.elementParent.GetChild(0).GetComponent<Replaceable>().customData);
	}

	[Fact]
	public void RowsAreMadeOnlyForValidEntries()
	{
		World.Fresh();
		EconomyManagersTests.Scene();
		// Default-built entries and an impossible map make no row, and neither does entry 2302
		// from the loaded data. Entry 1601 makes an empty transform named "Currency Store".
		Assert.Null(new RealCurrencyPurchaseEntry().Create());
		Assert.Null(new DeckShopCollectionEntry().Create());
		Assert.Null(new UpgradableItemEntry().Create());
		Assert.Null(new MapEntry { isImpossible = true }.Create());
		Assert.Null(JsonManager.GetEntry<CharacterPurchaseEntry>(2302).Create());
		Transform store = JsonManager.GetEntry<CurrencyPurchaseEntry>(1601).Create();
		Assert.Equal("Currency Store", store.name);
		Assert.Equal(0, store.childCount);

		// Refresh leaves in place a map reference to an id that isn't loaded (9999).
		DeckShopCategoryEntry category = JsonManager.GetEntry<DeckShopCategoryEntry>(2601);
		ManagedEntryRef notLoaded = new ManagedEntryRef(9999);
		category.map = notLoaded;
		category.Refresh(store);
		Assert.Same(notLoaded, category.map);
	}

	[Fact]
	public void StatsRowShowsThePlayersEnergy()
	{
		World.Fresh();
		EconomyManagersTests.Scene();
		// Energy 7 shows as the string "7" on both the left and right value parts of stats row
		// 2751.
		PlayerProfile.stats.SetValue("NumEnergy", 7);
		Transform row = new GameObject("Row").transform;
		Probe left = Part<Probe>(row, "left_value"), right = Part<Probe>(row, "right_value");
		JsonManager.GetEntry<StatsEntry>(2751).Refresh(row);
		Assert.Equal("7", left.value);
		Assert.Equal("7", right.value);
	}

	[Fact]
	public void MapLeaderboardsComeFromTheGameServer()
	{
		World.Fresh();
		EconomyManagersTests.Scene();
		// The index is created before the server manager connects as "player" and reports a score
		// of 120 for "Sunset".
		userAccount.playerIDFromFB = "player";
		PlayerIOClient.BigDB.CreateIndex("GamePlayers", "byMaxPlayerScoreSunset", true, "bestScoreSunset");
		PlayerIOClientDBManager server = new GameObject("Server").AddComponent<PlayerIOClientDBManager>();
		server.ConnectPlayer("player");
		server.ReportWeeklyScore("Sunset", 120, DateTime.Now);
		MapEntry map = JsonManager.GetEntry<MapEntry>(2801);
		// The three ladder handlers are called with null. After them, Refresh writes the bare
		// score "120", and the first global and friend entries each end in " 120".
		map.WeeklyLadderClicked(null);
		map.WeeklyLadderGlobalClicked(null);
		map.WeeklyLadderFriendsClicked(null);
		Transform row = new GameObject("Row").transform;
		Probe score = Part<Probe>(row, "player_score"), global = Part<Probe>(row, "global0"), friend = Part<Probe>(row, "friend0");
		map.Refresh(row);
		Assert.Equal("120", score.value);
		Assert.EndsWith(" 120", (string)global.value);
		Assert.EndsWith(" 120", (string)friend.value);
	}
}
