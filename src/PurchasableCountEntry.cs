#pragma warning disable 414
using System;
using UnityEngine;
using P31;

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
