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
	}
	
	public void PurchaseClickCallback(MUIElement element)
	{
	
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
	}
	
	public static void WantToBuyCashCallback(MUIElement elem)
	{
	
	}
}

[Serializable]
public abstract class SimplePurchasableData: InGamePurchasableData
{
	public int baseCurrencyCost = 100;
	public int premiumCurrencyCost = 100;
}
#pragma warning restore 219, 414
