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
	internal float currencyBonus = 1.00f;			// percentage bonus given to the advertised value of currency; less than 1.00f indicates a discount
	internal PurchaseState state = PurchaseState.Idle;
	internal RealCurrencyPurchaseEntry item;		// internal only, entry data for current purchase attempt
	private int statusUpdateStep = 0;				// only for android uniqueness
	private const float statusUpdateTime = .8f;		// delay between status dialog updates for android
	private int activeDialogId = 0;
	private float timer = 0;
	internal bool restoreMode = false;
	internal Dictionary<string, string> skuPriceInfo;
	
	private PurchaseState lastState = PurchaseState.Idle;
	public static bool purchasing = false;

	public static bool succeededBillingSupport = false;
	public static bool checkedBillingSupport = false;
	public static bool reportedBillingFailure = false;
	
	protected static bool debug = false;

    public static event Action purchaseDone = null;
    public static event Action purchaseSuceeded = null;
    public static event Action purchaseFailed = null;
    public static event Action purchaseCanceled = null;
	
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
	}
	
    public static void Purchase(int id)
    {
    }

    public static void Purchase(RealCurrencyPurchaseEntry entry)
    {
    }

	//-------
	//
	// Generic Callback
	//
	//----------
	private void PurchaseItem(int id)
	{
	}
	
	protected virtual void PurchaseItem(RealCurrencyPurchaseEntry entry)
	{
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
	}
	
	//-------
	//
	// Generic Callback
	//
	//----------
	protected void PurchaseSuccessful(string productIdentifier)
	{
	}

	internal void RestorePurchase(StoreKitTransaction transaction)
	{
	}

	public void RestorePurchases()
	{
	}

    private void ProductListReceived(List<StoreKitProduct> productList)
    {
    }

	private void ProductListRequestFailed(string error)
	{
	}
	
	//----------------
	//
	// Dialog Callbacks
	//
	// -----------------
	private void CanceledCallback(MUIElement element)
	{
	}
	
	private void BackToIdleCallback(MUIElement element)
	{
	}
	
	private void FailedCallback(MUIElement element)
	{
	}
	
	private void RetryPurchaseCallback(MUIElement element)
	{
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
	}
	
	//------
	//
	// Generic CallBack
	//
	//-------
	private void PurchaseCanceled(string error)
	{
	}
	
	//---------
	//
	// Platform Callback
	//
	//-----
	private void restoreTransactionsFailed(string error)
	{
	}
	
	//--------
	//
	// Plaform Callback
	//
	//---------
	private void restoreTransactionsFinished()
	{
	}

    private void SetupLocalizedCurrencyPrices(Dictionary<string, string> priceInfo)
    {
    }
	
	//------
	//
	// Status Dialog Callbacks
	//
	//---------
	private void RemoteSyncCallback()
	{
	}
}
