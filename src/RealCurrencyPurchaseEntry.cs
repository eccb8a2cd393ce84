#pragma warning disable 414
using System;
using UnityEngine;
#pragma warning disable 219, 414
using P31;

[Serializable]
public class RealCurrencyPurchaseEntry : ListEntryData
{
	public string appleProductIdentifier = "";
	public string androidProductIdentifier = "";
	public string amazonProductIdentifier = "";
	public int baseCurrencyAmount = 0;
	public int premiumCurrencyAmount = 0;
	public int extraCurrencyAmount = 0;
	
	[RequireType(typeof(AudioClip))]
	public AssetManagerRef sfx_purchaseSuccess = null;
	
	[RequireType(typeof(LocalizedStringEntry))]
	[DefaultNameField]
	public ManagedEntryRef headingEntry;
	
	
	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef icon;
	
	public ItemListing[] items = null;
	
	internal string localizedCurrencyString = "$1.99";
	
	public override void Refresh(Transform t)
	{
	}
	
	
	public static void PurchaseClickCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
