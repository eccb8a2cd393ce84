#pragma warning disable 414
using System;
using UnityEngine;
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
