#pragma warning disable 414
using System;
using UnityEngine;
#pragma warning disable 219, 414
using P31;

[Serializable]
public class CurrencyPurchaseEntry : ListEntryData
{
	[DefaultNameField]	
	[RequireType(typeof(RealCurrencyPurchaseEntry))]
	public ManagedEntryRef[] currencyEntries;
	
	[RequireType(typeof(Transform))]
	public AssetManagerRef prefab;
	
	public override void Refresh(Transform t)
	{
	}
	
	
	public static void PurchaseClickCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
