/*
 * Runs real-money purchases through StoreKit. The static Purchase finds the scene's manager, and
 * PurchaseItem opens a status dialog and asks the store for the product. The store's events,
 * subscribed in OnEnable, come back to PurchaseSuccessful, PurchaseFailed or PurchaseCanceled,
 * which grant currency and items, swap the dialog and raise the static events. state, purchasing
 * and item carry one attempt from start to finish. ShowDialog keeps at most one of this manager's
 * dialogs open through activeDialogId. Store prices are requested at start and after each remote
 * sync, and copied into the entries as display strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;


// how this should work:
// (GENERIC) -> (PLATFORM) -> (GENERIC)
//
// example: PurchaseItem(int id)
//          PurchaseItemIphone(string ProductIdentifier)
//          PurchaseSuccessful(string ProductIdentifier)
//
//
// WARNING: failing to return a callback on a failed path will cause the purchase manager to hang
public class PurchaseManager : MonoBehaviour 
{
	/// <summary>
	/// Only scales baseCurrencyAmount, and the int cast truncates. For example, 1.1 times 333 is
	/// 366.3, which grants 366.
	/// </summary>
	internal float currencyBonus = 1.00f;			// percentage bonus given to the advertised value of currency; less than 1.00f indicates a discount
	/// <summary>
	/// PurchaseItem only starts when this is Idle. Success, cancel and the dialog buttons set it
	/// back.
	/// </summary>
	internal PurchaseState state = PurchaseState.Idle;
	internal RealCurrencyPurchaseEntry item;		// internal only, entry data for current purchase attempt
	private int statusUpdateStep = 0;				// only for android uniqueness
	private const float statusUpdateTime = .8f;		// delay between status dialog updates for android
	/// <summary>
	/// 0 means none. Dialog ids start at 1, so closing id 0 finds no dialog and does nothing.
	/// </summary>
	private int activeDialogId = 0;
	private float timer = 0;
	internal bool restoreMode = false;
	internal Dictionary<string, string> skuPriceInfo;
	
	private PurchaseState lastState = PurchaseState.Idle;
	/// <summary>
	/// Static, so it blocks the static Purchase calls while any attempt is in flight. Success,
	/// failure and cancel each clear it.
	/// </summary>
	public static bool purchasing = false;

	/// <summary>
	/// Both flags are set by the product list callbacks: checked on any answer, succeeded only when
	/// a list arrives.
	/// </summary>
	public static bool succeededBillingSupport = false;
	public static bool checkedBillingSupport = false;
	public static bool reportedBillingFailure = false;
	
	protected static bool debug = false;

    public static event Action purchaseDone = null;
    public static event Action purchaseSuceeded = null;
    public static event Action purchaseFailed = null;
    public static event Action purchaseCanceled = null;
	
	/// <summary>
	/// Every handler added here is removed in OnDisable, so a disabled manager gets no store events
	/// and re-enabling does not add the handlers twice.
	/// </summary>
	private void OnEnable()
	{
		StoreKitManager.purchaseSuccessfulEvent += PurchaseSuccessfulIphone;
		StoreKitManager.purchaseFailedEvent += PurchaseFailed;
		StoreKitManager.purchaseCancelledEvent += PurchaseCanceled;
		StoreKitManager.productListReceivedEvent += ProductListReceived;
		StoreKitManager.productListRequestFailedEvent += ProductListRequestFailed;
		StoreKitManager.restoreTransactionsFailedEvent += restoreTransactionsFailed;
		StoreKitManager.restoreTransactionsFinishedEvent += restoreTransactionsFinished;
		RemoteSyncManager.RemoteSyncCallback += RemoteSyncCallback;
	}
	
	private void OnDisable()
	{
		StoreKitManager.purchaseSuccessfulEvent -= PurchaseSuccessfulIphone;
		StoreKitManager.purchaseFailedEvent -= PurchaseFailed;
		StoreKitManager.purchaseCancelledEvent -= PurchaseCanceled;
		StoreKitManager.productListReceivedEvent -= ProductListReceived;
		StoreKitManager.productListRequestFailedEvent -= ProductListRequestFailed;
		StoreKitManager.restoreTransactionsFailedEvent -= restoreTransactionsFailed;
		StoreKitManager.restoreTransactionsFinishedEvent -= restoreTransactionsFinished;
		RemoteSyncManager.RemoteSyncCallback -= RemoteSyncCallback;
	}
	
	// the store's prices are asked for at start, and again after each remote sync
	private void Start()
	{
		// Reuses the sync handler so the first price request is the same as later ones.
		RemoteSyncCallback();
	}
	
	// every real-money product in the data
	private static List<RealCurrencyPurchaseEntry> Entries()
	{
		// Rebuilt on each call from every loaded wrapper, so it reflects the data currently in
		// AssetManager.
		List<RealCurrencyPurchaseEntry> entries = new List<RealCurrencyPurchaseEntry>();
		foreach (RealCurrencyPurchaseDataWrapper wrapper in AssetManager.Instance().FindObjectsOfType(typeof(RealCurrencyPurchaseDataWrapper)))
			entries.AddRange(wrapper.data.entries);
		return entries;
	}
	
	// opens a dialog in place of this manager's open one
	private void ShowDialog(string prefabName, ManagedEntryRef title, ManagedEntryRef message, MUICallback ok, MUICallback cancel)
	{
		// Closes this manager's previous dialog first. title must be set, and message may be null.
		CloseDialog();
		activeDialogId = DialogManager.Open(prefabName, title.GetData<LocalizedStringEntry>(), message == null ? null : message.GetData<LocalizedStringEntry>(), ok, cancel);
	}
	
	//------
	//
	// Update
	//
	//----------
	public void Update()
	{
	}
	
	//-------
	//
	// Timeout / Cancel / ConfirmationFailed callback
	//
	//------------
	private void CloseDialog()
	{
		// Goes through DialogManager.instance, so a DialogManager must already have been
		// initialized.
		DialogManager.instance.CloseDialog(activeDialogId);
		activeDialogId = 0;
	}
	
    public static void Purchase(int id)
    {
        Purchase(JsonManager.GetEntry<RealCurrencyPurchaseEntry>(id));
    }

    public static void Purchase(RealCurrencyPurchaseEntry entry)
    {
        // Ignored while an attempt is in flight. Otherwise the scene must contain a
        // PurchaseManager for the cast call to reach.
        if (purchasing)
            return;
        ((PurchaseManager)FindObjectOfType(typeof(PurchaseManager))).PurchaseItem(entry);
    }

	//-------
	//
	// Generic Callback
	//
	//----------
	private void PurchaseItem(int id)
	{
		PurchaseItem(JsonManager.GetEntry<RealCurrencyPurchaseEntry>(id));
	}
	
	// only the store's answer completes a purchase
	protected virtual void PurchaseItem(RealCurrencyPurchaseEntry entry)
	{
		if (state != PurchaseState.Idle)
			return;
		item = entry;
		purchasing = true;
		restoreMode = false;
		state = PurchaseState.Purchasing;
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		// The status dialog's cancel button leads to CanceledCallback, which cancels the attempt.
		ShowDialog("Status", strings.StatusPurchasingItemText, null, null, CanceledCallback);
		if (StoreKitBinding.canMakePayments())
		{
			// Asks for one unit and returns. The outcome arrives later through the StoreKit
			// events.
			StoreKitBinding.purchaseProduct(entry.appleProductIdentifier, 1);
			return;
		}
		// Opened through DialogManager directly, so activeDialogId still points at the status
		// dialog. PurchaseFailed then closes that status dialog, which brings up this billing
		// notice next in the queue, and its own failure dialog queues behind it.
		DialogManager.Open("OneButton", strings.TitlePleaseEnableBilling.GetData<LocalizedStringEntry>(), strings.MessagePleaseEnableBilling.GetData<LocalizedStringEntry>(), DialogManager.Close, null);
		PurchaseFailed("Payments are not available");
	}

	void HandlePrime31PurchaseSuccessfulEventForFuseAPI(StoreKitTransaction transaction)
	{
	}

	private void HandleFuseAPIPurchaseVerification(bool verified, string transactionId, string originalTransactionId)
	{
	}

	//--------
	//
	// PLATFORM DEPENDENT
	//
	//-------------
	protected virtual void PurchaseSuccessfulIphone(StoreKitTransaction transaction)
	{
		// During a restore, every successful transaction goes to RestorePurchase and not to the
		// normal grant.
		if (restoreMode)
			RestorePurchase(transaction);
		else
			PurchaseSuccessful(transaction.productIdentifier);
	}
	
	//-------
	//
	// Generic Callback
	//
	//----------
	protected void PurchaseSuccessful(string productIdentifier)
	{
		// Uses the current attempt's entry unless the identifier differs, for example a
		// transaction for another product, in which case the entry is looked up by identifier.
		RealCurrencyPurchaseEntry entry = item;
		if (entry == null || entry.appleProductIdentifier != productIdentifier)
			entry = Entries().Find(e => e.appleProductIdentifier == productIdentifier);
		InventoryManager inventory = (InventoryManager)FindObjectOfType(typeof(InventoryManager));
		inventory.baseCurrency += (int)(entry.baseCurrencyAmount * currencyBonus);
		// Premium currency adds the premium and extra amounts as they are; only base currency gets
		// the bonus.
		inventory.premiumCurrency += entry.premiumCurrencyAmount + entry.extraCurrencyAmount;
		if (entry.items != null)
		{
			foreach (ItemListing listing in entry.items)
				inventory.AddItems(listing.id.id, listing.numberOfItems);
		}
		// Saved at once, so the grant survives even if the app stops before the next save.
		inventory.Save();
		GameSounds.PlayClip(entry.sfx_purchaseSuccess.Get<AudioClip>());
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		ShowDialog("OneButton", strings.TitleSuccessfulPurchase, strings.MessageSuccessfulPurchase, BackToIdleCallback, null);
		if (purchaseSuceeded != null)
			purchaseSuceeded();
		if (purchaseDone != null)
			purchaseDone();
		// Reset only after the events run, so handlers still see the finished attempt's state.
		state = PurchaseState.Idle;
		purchasing = false;
		item = null;
	}

	// a restored product gives back its items, not its currency
	internal void RestorePurchase(StoreKitTransaction transaction)
	{
		// Gives back only items whose count is 0, so restoring twice does not double them, and
		// grants no currency. An unknown product, or one without items, is skipped.
		RealCurrencyPurchaseEntry entry = Entries().Find(e => e.appleProductIdentifier == transaction.productIdentifier);
		InventoryManager inventory = (InventoryManager)FindObjectOfType(typeof(InventoryManager));
		if (entry == null || entry.items == null)
			return;
		foreach (ItemListing listing in entry.items)
		{
			if (inventory.GetItemCount(listing.id.id) == 0)
				inventory.AddItems(listing.id.id, listing.numberOfItems);
		}
	}

	public void RestorePurchases()
	{
		restoreMode = true;
		state = PurchaseState.Restoring;
		// This status dialog has no cancel button; it is closed by the restore finishing or
		// replaced if the restore fails.
		ShowDialog("Status", CommonLocalizedStrings.instance.StatusGettingInfoText, null, null, null);
		StoreKitBinding.restoreCompletedTransactions();
	}

    private void ProductListReceived(List<StoreKitProduct> productList)
    {
        // Replaced on each list, mapping each product identifier to the store's formatted price.
        skuPriceInfo = new Dictionary<string, string>();
        foreach (StoreKitProduct product in productList)
            skuPriceInfo[product.productIdentifier] = product.formattedPrice;
        checkedBillingSupport = true;
        succeededBillingSupport = true;
        SetupLocalizedCurrencyPrices(skuPriceInfo);
    }

	private void ProductListRequestFailed(string error)
	{
		Debug.Log("PurchaseManager: no store prices: " + error);
		checkedBillingSupport = true;
		succeededBillingSupport = false;
	}
	
	//----------------
	//
	// Dialog Callbacks
	//
	// -----------------
	private void CanceledCallback(MUIElement element)
	{
		// Closes the status or failure dialog, then PurchaseCanceled opens its own dialog and
		// resets the state.
		CloseDialog();
		PurchaseCanceled("Canceled by the player");
	}
	
	private void BackToIdleCallback(MUIElement element)
	{
		CloseDialog();
		state = PurchaseState.Idle;
	}
	
	private void FailedCallback(MUIElement element)
	{
		CloseDialog();
		state = PurchaseState.Idle;
	}
	
	private void RetryPurchaseCallback(MUIElement element)
	{
		// state must be Idle first, because PurchaseItem returns otherwise. item still holds the
		// failed attempt's entry, since PurchaseFailed does not clear it.
		CloseDialog();
		state = PurchaseState.Idle;
		PurchaseItem(item);
	}

	//
	//----------------
	//
	// IF JAR IMPLEMENTS CALLBACK
	//
	// -----------------	
	private void PurchaseFailedAndroid(string error)
	{
	}
	
	//---------------
	//
	// Generic CallBack
	//
	//-------
	protected void PurchaseFailed(string error)
	{
		// Leaves state unchanged, so no new purchase starts until this dialog's retry or cancel
		// button resets it.
		Debug.Log("PurchaseManager: purchase failed: " + error);
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		ShowDialog("TwoButton", strings.TitleFailedToPurchase, strings.MessageFailedToPurchase, RetryPurchaseCallback, CanceledCallback);
		purchasing = false;
		if (purchaseFailed != null)
			purchaseFailed();
		if (purchaseDone != null)
			purchaseDone();
	}
	
	//------
	//
	// Generic CallBack
	//
	//-------
	private void PurchaseCanceled(string error)
	{
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		ShowDialog("OneButton", strings.TitlePurchaseCancelled, strings.MessagePurchaseCancelled, BackToIdleCallback, null);
		if (purchaseCanceled != null)
			purchaseCanceled();
		if (purchaseDone != null)
			purchaseDone();
		state = PurchaseState.Idle;
		purchasing = false;
	}
	
	//---------
	//
	// Platform Callback
	//
	//-----
	private void restoreTransactionsFailed(string error)
	{
		// Drops restore mode so later transactions are granted normally, then shows a connection
		// error dialog.
		restoreMode = false;
		state = PurchaseState.Idle;
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		ShowDialog("OneButton", strings.TitleConnectionFailed, strings.MessageConnectionFailed, FailedCallback, null);
	}
	
	//--------
	//
	// Plaform Callback
	//
	//---------
	private void restoreTransactionsFinished()
	{
		// Saves the inventory here, because RestorePurchase adds items without saving.
		restoreMode = false;
		state = PurchaseState.Idle;
		CloseDialog();
		((InventoryManager)FindObjectOfType(typeof(InventoryManager))).Save();
	}

    private void SetupLocalizedCurrencyPrices(Dictionary<string, string> priceInfo)
    {
        foreach (RealCurrencyPurchaseEntry entry in Entries())
        {
            // Entries whose identifier is missing from the store's list keep whatever price string
            // they had before.
            if (priceInfo.ContainsKey(entry.appleProductIdentifier))
                entry.localizedCurrencyString = priceInfo[entry.appleProductIdentifier];
        }
    }
	
	//------
	//
	// Status Dialog Callbacks
	//
	//---------
	private void RemoteSyncCallback()
	{
		// Asks the store about every product in the current data; the answer arrives in
		// ProductListReceived or ProductListRequestFailed.
		StoreKitBinding.requestProductData(Entries().ConvertAll(e => e.appleProductIdentifier).ToArray());
	}
}
