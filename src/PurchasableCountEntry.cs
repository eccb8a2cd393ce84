/*
 * Defines the base classes for shop rows plus a row that sells a countable item.
 * InGamePurchasableData holds a per-row list of item references that is cleared on each Refresh,
 * the shared not-enough-cash response, and a handler that opens the currency store.
 * SimplePurchasableData adds cash and gold prices, both 100 by default. PurchasableCountEntry
 * shows the item's header, description, icon, owned count and prices; each purchase charges both
 * prices for one more item and refreshes the rows.
 */
#pragma warning disable 414
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 219, 414
[Serializable]
public class PurchasableCountEntry : SimplePurchasableData 
{
	[RequireType(typeof(Item))]
	public ManagedEntryRef item = null;
	
	public string header = "";
	public string description = "";
	
	[RequireType(typeof(Texture2D))]
	public AssetManagerRef icon = null;
	
	protected override Transform CreateIfValid()
	{
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		base.Refresh(t);
		Util.DoReplacements(t, new Dictionary<string, object> {
			{ "header", header }, { "description", description }, { "icon", icon.Get<Texture2D>() },
			{ "count", ((InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager))).GetItemCount(item.id).ToString() },
			{ "cost_cash", baseCurrencyCost.ToString() }, { "cost_gold", premiumCurrencyCost.ToString() },
			{ "button", new MUIButton.ButtonReplacementData(PurchaseClickCallback, this) } });
	}
	
	public void PurchaseClickCallback(MUIElement element)
	{
		// Unlike EquippableEntry, owning the item does not stop another purchase; each click adds
		// one more.
		if (((InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager))).AttemptPurchase(baseCurrencyCost, premiumCurrencyCost, new ItemListing[] { new ItemListing(item.id, 1) }, true))
			RefreshEntries(element);
		else
			PurchaseFailure();
	}
}

[Serializable]
public abstract class InGamePurchasableData: ListEntryData
{
	// the items this row offers, gathered again on each Refresh
	[NonSerialized]
	protected List<ManagedEntryRef> itemRefs = new List<ManagedEntryRef>();
	
	public override void Refresh(Transform t)
	{
		itemRefs.Clear();
	}
	
	protected void AddItemRef(ManagedEntryRef item)
	{
		itemRefs.Add(item);
	}
	
	public static void PurchaseFailure()
	{
		DialogGenerator.DoNotEnoughCashDialog();
	}
	
	// closes the dialog and opens the screen whose list sells currency
	public static void WantToBuyCashCallback(MUIElement elem)
	{
		DialogManager.Close(elem);
		// Every ListInitializer is checked, inactive ones included. Each one whose list data holds
		// an entry that resolves as CurrencyPurchaseEntry switches to its screen, so with several
		// matches the last one is shown.
		foreach (ListInitializer store in Resources.FindObjectsOfTypeAll(typeof(ListInitializer)))
		{
			ListDataWrapper list = store.listDataPath.GetData<ListDataWrapper>();
			if (list != null && Array.Exists(list.data.entries, e => e.GetData<CurrencyPurchaseEntry>() != null))
				GUIManager.ChangeScreen(store.GetComponentInParent<GUIScreenBase>());
		}
	}
}

[Serializable]
public abstract class SimplePurchasableData: InGamePurchasableData
{
	public int baseCurrencyCost = 100;
	public int premiumCurrencyCost = 100;
}
#pragma warning restore 219, 414
