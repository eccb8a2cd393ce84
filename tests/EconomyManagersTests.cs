/*
 * Tests the inventory, equipment and challenge managers as MasterObject's start-up brings them up.
 * Scene builds the first camera with the asset, save and economy components and steps one frame.
 * Restart quits to save, resets the world through DataWorld.Restart and builds the scene again.
 * This lets each test check that balances, items, slot choices and challenge scores come back from
 * the saved prefs. The last test starts a ChallengeManager by hand to check its precondition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// D1 inventory, D2 equipment, D3 challenges: each started by MasterObject's start-up (data load, save system).
public class EconomyManagersTests
{
	// the first scene's camera with MasterObject and the economy managers, after its first frame
	public static GameObject Scene()
	{
		// initialized is cleared so this MasterObject runs start-up even when an earlier scene has
		// already done so.
		MasterObject.initialized = false;
		GameObject go = new GameObject("Main Camera");
		go.AddComponent<AssetManager>();
		go.AddComponent<SaveDataInterface>();
		go.AddComponent<SimpleInventoryManager>();
		go.AddComponent<EquipmentManager>();
		go.AddComponent<ChallengeManager>();
		// MasterObject is added after the managers, and one step then runs the start chain that
		// starts them.
		go.AddComponent<MasterObject>();
		Engine.Step();
		return go;
	}

	// saves, quits, and starts again with the saved prefs
	static GameObject Restart()
	{
		// Quit comes before DataWorld.Restart so the values are already saved to prefs.
		Engine.Quit();
		DataWorld.Restart();
		return Scene();
	}

	[Fact]
	public void InventoryStartsFromDefaultsBuysAndKeepsThroughRestart()
	{
		World.Fresh();
		SimpleInventoryManager inventory = Scene().GetComponent<SimpleInventoryManager>();
		int updates = 0;
		Action counted = () => updates++;
		SimpleInventoryManager.CurrencyUpdated += counted;
		// From the starting 500 and 10, spending 100 and 4 leaves 400 and 6, which the restart
		// then checks; true adds the two items.
		Assert.True(inventory.AttemptPurchase(100, 4, new[] { new ItemListing(1201, 2) }, true));
		SimpleInventoryManager.CurrencyUpdated -= counted;
		Assert.True(updates > 0);

		inventory = Restart().GetComponent<SimpleInventoryManager>();
		Assert.Equal(400, inventory.baseCurrency);
		Assert.Equal(6, inventory.premiumCurrency);
		Assert.Equal(2, inventory.GetItemCount(1201));
	}

	[Fact]
	public void PurchaseNeedsBothBalancesAndAddsItemsOnlyWhenAsked()
	{
		World.Fresh();
		SimpleInventoryManager inventory = Scene().GetComponent<SimpleInventoryManager>();
		ItemListing[] drink = { new ItemListing(1201, 1) };
		// Each balance is checked on its own: 501 base or 11 premium is one more than held, and
		// the purchase is refused without spending anything.
		Assert.False(inventory.AttemptPurchase(501, 0, drink, true));
		Assert.False(inventory.AttemptPurchase(0, 11, drink, true));
		Assert.Equal(500, inventory.baseCurrency);
		Assert.Equal(10, inventory.premiumCurrency);
		// Spending exactly all of both balances is allowed; false leaves the item out.
		Assert.True(inventory.AttemptPurchase(500, 10, drink, false));
		Assert.Equal(0, inventory.baseCurrency);
		Assert.Equal(0, inventory.premiumCurrency);
		Assert.Equal(0, inventory.GetItemCount(1201));
	}

	[Fact]
	public void UpgradeLevelsCostsAndSlotCounts()
	{
		World.Fresh();
		SimpleInventoryManager inventory = Scene().GetComponent<SimpleInventoryManager>();
		// 1301 and 1302 act as successive levels of the upgrade entry 1801. Owning 1301 makes the
		// level 1 and the next cost 250; owning 1302 as well gives -1, meaning no further level.
		Assert.Equal(1801, inventory.GetUpgradableItemEntry(1302).id);
		Assert.Equal(0, inventory.GetUpgradableItemLevel(1301));
		Assert.Equal(100, inventory.GetNextUpgradeCost(1301));
		inventory.AddItems(1301, 1);
		Assert.Equal(1, inventory.GetUpgradableItemLevel(1302));
		Assert.Equal(250, inventory.GetNextUpgradeCost(1301));
		inventory.AddItems(1302, 1);
		Assert.Equal(-1, inventory.GetNextUpgradeCost(1301));
		Assert.Equal(100, inventory.GetCountItemCost(1201));
		// Slot 1001 starts with one item for it, and adding 1102 makes two.
		Assert.Equal(1, inventory.GetNumberOfItemsForSlot(1001));
		inventory.AddItems(1102, 1);
		Assert.Equal(2, inventory.GetNumberOfItemsForSlot(1001));
	}

	[Fact]
	public void EquipmentStartsAtDefaultsEquipsAndKeepsThroughRestart()
	{
		World.Fresh();
		EquipmentManager equipment = Scene().GetComponent<EquipmentManager>();
		Assert.Equal(1101, equipment.equipmentSlots[1001].Get());
		int updates = 0;
		Action counted = () => updates++;
		EquipmentManager.EquipmentUpdated += counted;
		equipment.SetSlot(1001, 1102);
		EquipmentManager.EquipmentUpdated -= counted;
		// SetSlot raises EquipmentUpdated once; an unknown slot id throws KeyNotFoundException.
		Assert.Equal(1, updates);
		Assert.Throws<KeyNotFoundException>(() => equipment.SetSlot(9999, 1102));

		equipment = Restart().GetComponent<EquipmentManager>();
		Assert.Equal(1102, equipment.equipmentSlots[1001].Get());
		// Slot 1001 comes back as the saved 1102, while 1002 keeps its default 1121.
		Assert.Equal(1121, equipment.equipmentSlots[1002].Get());
	}

	[Fact]
	public void ChallengeScoresCompleteOnceAndKeepThroughRestart()
	{
		World.Fresh();
		ChallengeManager challenges = Scene().GetComponent<ChallengeManager>();
		int completed = 0;
		ChallengeManager.ChallengeCompleted counted = entry => completed++;
		ChallengeManager.challengeCompleted += counted;
		// Land 5 tricks gets 3, below the 5 it needs in the last test, while 1401 goes from 9 to
		// 10. The three calls raise challengeCompleted once in all.
		challenges.AddScore("Land 5 tricks", 3);
		challenges.SetScore(1401, 9);
		challenges.AddScore(1401, 1);
		ChallengeManager.challengeCompleted -= counted;
		Assert.Equal(1, completed);
		challenges.SetScore(1402, 6);
		// Setting 1401 down to 3 after completion is what gets saved, as the restart checks.
		challenges.SetScore(1401, 3);

		Restart();
		Assert.Equal(3, ChallengeManager.GetChallenge(1401).score);
		Assert.Equal(6, ChallengeManager.GetChallenge(1402).score);
	}

	[Fact]
	public void ChallengeWaitsForItsPrecondition()
	{
		World.Fresh();
		ChallengeManager challenges = new GameObject("Challenges").AddComponent<ChallengeManager>();
		new GameObject("Assets").AddComponent<AssetManager>();
		// Init and AddDefaults are called by hand here instead of through MasterObject's start-up.
		challenges.Init();
		challenges.AddDefaults();
		challenges.AddScore(1402, 4);
		// 1402 ignores scores while its precondition, Land 5 tricks, is unmet, and the total
		// counts one challenge.
		Assert.Equal(0, ChallengeManager.GetChallenge(1402).score);
		int total, complete;
		challenges.GetStatus(out total, out complete);
		Assert.Equal(1, total);
		// Meeting the precondition lets 1402 take scores and adds it to the total; Land 5 tricks
		// at 5 is the one complete.
		challenges.SetScore("Land 5 tricks", 5);
		challenges.AddScore(1402, 4);
		Assert.Equal(4, ChallengeManager.GetChallenge(1402).score);
		challenges.GetStatus(out total, out complete);
		Assert.Equal(2, total);
		Assert.Equal(1, complete);
	}
}
