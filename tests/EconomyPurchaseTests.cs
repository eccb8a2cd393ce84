using System;
using Prime31;
using UnityEngine;
using Xunit;

// D4: real-money purchases through the StoreKit stand-in, which answers unpaid unless a test allows payments.
public class EconomyPurchaseTests
{
	static int failed, canceled, succeeded, done;
	/// <summary>
	/// The delegates are static fields, so Subscribe removes the very instances it added.
	/// </summary>
	static readonly Action Failed = () => failed++, Canceled = () => canceled++, Succeeded = () => succeeded++, Done = () => done++;

	static DialogManager Scene()
	{
		// The purchase flags are static, so they are cleared to keep an earlier test's state from
		// carrying over.
		PurchaseManager.purchasing = false;
		PurchaseManager.checkedBillingSupport = false;
		failed = canceled = succeeded = done = 0;
		GameObject go = EconomyManagersTests.Scene();
		DialogManager dialogs = go.AddComponent<DialogManager>();
		dialogs.StatusDialogPrefab = ScreensKit.Prefab("Status");
		dialogs.OneButtonDialogPrefab = ScreensKit.Prefab("OneButton");
		dialogs.TwoButtonDialogPrefab = ScreensKit.Prefab("TwoButton");
		DialogManager.Initialize();
		go.AddComponent<PurchaseManager>();
		Engine.Step();
		return dialogs;
	}

	static string Click(DialogManager dialogs, string key)
	{
		MUIButton button = Array.Find(dialogs.GetComponentsInChildren<MUIButton>(), b => b.replacementKey == key);
		// The dialog name is read before the click and step, which can close or replace that
		// dialog.
		string dialog = button.transform.parent.name;
		button.SimulateClick();
		Engine.Step();
		return dialog;
	}

	static void Subscribe(bool on)
	{
		// Removing first keeps each handler subscribed at most once, however often Subscribe(true)
		// is called.
		PurchaseManager.purchaseFailed -= Failed; PurchaseManager.purchaseCanceled -= Canceled; PurchaseManager.purchaseSuceeded -= Succeeded; PurchaseManager.purchaseDone -= Done;
		if (on) { PurchaseManager.purchaseFailed += Failed; PurchaseManager.purchaseCanceled += Canceled; PurchaseManager.purchaseSuceeded += Succeeded; PurchaseManager.purchaseDone += Done; }
	}

	[Fact]
	public void UnpaidPurchaseFailsRetriesCancelsAndGrantsNothing()
	{
		World.Fresh();
		DialogManager dialogs = Scene();
		// The billing check ran in Scene's step and fails while payments are not allowed.
		Assert.True(PurchaseManager.checkedBillingSupport);
		Assert.False(PurchaseManager.succeededBillingSupport);
		Subscribe(true);
		try
		{
			PurchaseManager.Purchase(1501);
			Engine.Step();
			// The first attempt fails at once, with one failure, one done and a one-button notice.
			// Its ok leads to a two-button retry; ok retries and fails again, and cancel ends with
			// a final notice.
			Assert.Equal((1, 1), (failed, done));
			Assert.StartsWith("OneButton", Click(dialogs, "ok"));
			Assert.StartsWith("TwoButton", Click(dialogs, "ok"));
			Click(dialogs, "ok");
			Assert.StartsWith("TwoButton", Click(dialogs, "cancel"));
			Assert.Equal((2, 1, 3), (failed, canceled, done));
			Assert.StartsWith("OneButton", Click(dialogs, "ok"));
		}
		finally { Subscribe(false); }
		Assert.Equal(0, succeeded);
		Assert.Equal(PurchaseState.Idle, dialogs.GetComponent<PurchaseManager>().state);
		SimpleInventoryManager inventory = dialogs.GetComponent<SimpleInventoryManager>();
		Assert.Equal(500, inventory.baseCurrency);
		Assert.Equal(10, inventory.premiumCurrency);
		Assert.Equal(0, inventory.GetItemCount(1102));
	}

	[Fact]
	public void PaidPurchaseGrantsCurrencyAndItemsAndRestoreGivesItemsBack()
	{
		World.Fresh();
		// paymentsAllowed is set before Scene so the billing check passes, and it is reset in
		// finally for later tests.
		StoreKitBinding.paymentsAllowed = true;
		Subscribe(true);
		try
		{
			DialogManager dialogs = Scene();
			SimpleInventoryManager inventory = dialogs.GetComponent<SimpleInventoryManager>();
			PurchaseManager.Purchase(JsonManager.GetEntry<RealCurrencyPurchaseEntry>(1501));
			Engine.Step();
			Assert.Equal(1, succeeded);
			// Product 1501 adds 1000 base and 6 premium to the starting 500 and 10, along with one
			// item 1102.
			Assert.Equal(1500, inventory.baseCurrency);
			Assert.Equal(16, inventory.premiumCurrency);
			Assert.Equal(1, inventory.GetItemCount(1102));
			Assert.StartsWith("OneButton", Click(dialogs, "ok"));

			inventory.SetItemCount(1102, 0);
			// Restore gives back the item but adds no currency, and leaves the manager idle.
			dialogs.GetComponent<PurchaseManager>().RestorePurchases();
			Assert.Equal(1, inventory.GetItemCount(1102));
			Assert.Equal(1500, inventory.baseCurrency);
			Assert.Equal(PurchaseState.Idle, dialogs.GetComponent<PurchaseManager>().state);
		}
		finally
		{
			StoreKitBinding.paymentsAllowed = false;
			Subscribe(false);
		}
	}
}
