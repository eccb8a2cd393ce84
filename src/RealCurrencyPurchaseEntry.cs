/*
 * Defines a real-money currency product: per-store product ids, the currency amounts it grants, a
 * success sound, a heading, an icon and extra items. Its row shows the base amount as cash and
 * premium plus extra as gold, with the localized price text. The buy button hands the product to
 * PurchaseManager.
 */
#pragma warning disable 414
using System;
using UnityEngine;
using System.Collections.Generic;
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
	
	/// <summary>
	/// The price text shown in rows; being internal, it is not serialized with the product data.
	/// </summary>
	internal string localizedCurrencyString = "$1.99";
	
	// listed only when the product has an id on the current store
	protected override Transform CreateIfValid()
	{
		string productIdentifier = appleProductIdentifier;
		// On Android the amazonIAP build flag picks between the two Android-side ids; every other
		// platform uses appleProductIdentifier.
		if (Application.platform == RuntimePlatform.Android)
			productIdentifier = MasterObject._build.amazonIAP ? amazonProductIdentifier : androidProductIdentifier;
		if (string.IsNullOrEmpty(productIdentifier))
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		Util.DoReplacements(t, new Dictionary<string, object> {
			{ "heading", headingEntry.GetData<LocalizedStringEntry>() }, { "icon", icon.Get<Texture2D>() },
			{ "cash", baseCurrencyAmount.ToString() }, { "gold", (premiumCurrencyAmount + extraCurrencyAmount).ToString() },
			{ "price", localizedCurrencyString }, { "button", new MUIButton.ButtonReplacementData(PurchaseClickCallback, this) } });
	}
	
	
	public static void PurchaseClickCallback(MUIElement element)
	{
		PurchaseManager.Purchase((RealCurrencyPurchaseEntry)element.customData);
	}
}
#pragma warning restore 219, 414
