#pragma warning disable 414
using System;
using UnityEngine;
#pragma warning disable 219, 414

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
	
	// listed only when the product has an id on the current store
	protected override Transform CreateIfValid()
	{
		string productIdentifier = appleProductIdentifier;
		if (Application.platform == RuntimePlatform.Android)
			productIdentifier = MasterObject._build.amazonIAP ? amazonProductIdentifier : androidProductIdentifier;
		if (string.IsNullOrEmpty(productIdentifier))
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
	}
	
	
	public static void PurchaseClickCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
