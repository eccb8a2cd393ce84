/*
 * Defines a shop row that lists several real-money currency products in numbered slots, each with
 * a buy button that passes the product to PurchaseManager. The row is built from the prefab when
 * one is set, or from an empty GameObject otherwise. No row is made when there are no products.
 */
#pragma warning disable 414
using System;
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 219, 414

[Serializable]
public class CurrencyPurchaseEntry : ListEntryData
{
	[DefaultNameField]	
	[RequireType(typeof(RealCurrencyPurchaseEntry))]
	public ManagedEntryRef[] currencyEntries;
	
	[RequireType(typeof(Transform))]
	public AssetManagerRef prefab;
	
	protected override Transform CreateIfValid()
	{
		if (currencyEntries == null || currencyEntries.Length == 0)
			return null;
		Transform row = prefab.Get<Transform>();
		return row == null ? new GameObject(displayName).transform : UnityEngine.Object.Instantiate(row);
	}
	
	// one slot per product: its heading, icon, amount and price, and its buy button
	public override void Refresh(Transform t)
	{
		Dictionary<string, object> replacements = new Dictionary<string, object>();
		for (int i = 0; i < currencyEntries.Length; i++)
		{
			RealCurrencyPurchaseEntry product = currencyEntries[i].GetData<RealCurrencyPurchaseEntry>();
			replacements["heading" + i] = product.headingEntry.GetData<LocalizedStringEntry>();
			replacements["icon" + i] = product.icon.Get<Texture2D>();
			// The shown amount adds all three currency amounts: 100 base, 50 premium and 10 extra
			// show as 160.
			replacements["amount" + i] = (product.baseCurrencyAmount + product.premiumCurrencyAmount + product.extraCurrencyAmount).ToString();
			replacements["price" + i] = product.localizedCurrencyString;
			replacements["button" + i] = new MUIButton.ButtonReplacementData(PurchaseClickCallback, product);
		}
		Util.DoReplacements(t, replacements);
	}
	
	
	public static void PurchaseClickCallback(MUIElement element)
	{
		PurchaseManager.Purchase((RealCurrencyPurchaseEntry)element.customData);
	}
}
#pragma warning restore 219, 414
