using UnityEngine;
using System;

[System.Serializable]
public class UpgradableItemPartialEntry
{
	[DefaultNameField]
	[RequireType( typeof( Item ) )]
	public ManagedEntryRef item;
	
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef descriptionEntry;
	
	public int baseCurrencyCost = 0;
	public float upgradeValue = 0;
}


[System.Serializable]
public class UpgradableItemEntry : InGamePurchasableData
{
	public override void Refresh( Transform t )
	{
		base.Refresh (t);
		
		foreach( var item in individualItems )
		{
			AddItemRef( item.item );
		}
	}
	
	#region Purchasable Callbacks
	
	public void PurchaseClickCallback( MUIElement element )
	{
		OnClicked();
	}
	
	#endregion
	
	public UpgradableItemPartialEntry[] individualItems;
	
	[DefaultNameField]
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef headerEntry;
	
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef fullyUpgradedDescriptionEntry;
	
	[RequireType( typeof( Texture2D ) )]
	public AssetManagerRef icon;
	
	public static event Action UpgradableItemPurchased;
}
