/*
 * Defines an upgrade that is bought one level at a time; each UpgradableItemPartialEntry is one
 * level with its item, description, cash cost and value. Refresh fills a shop row from the
 * player's current level in InventoryManager. The row's button buys the next level's item, raising
 * the static UpgradableItemPurchased event on success or calling PurchaseFailure on failure.
 * CreateIfValid produces no row when the entry has no levels.
 */
using UnityEngine;
using System.Collections.Generic;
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
	/// <summary>
	/// Registers each level's item through AddItemRef, then fills the header, icon, description,
	/// cost and button placeholders. It reads individualItems[0], so at least one level must exist,
	/// which is the same condition CreateIfValid checks.
	/// </summary>
	public override void Refresh( Transform t )
	{
		base.Refresh (t);
		
		foreach( var item in individualItems )
		{
			AddItemRef( item.item );
		}
		
		int level = ( (InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager)) ).GetUpgradableItemLevel( individualItems[0].item.id );
		// The level indexes individualItems directly. With three levels, level 1 shows the second
		// entry's description and cost, while level 3 counts as maxed and shows the fully upgraded
		// text with an empty cost.
		bool maxed = level >= individualItems.Length;
		Util.DoReplacements( t, new Dictionary<string, object> {
			{ "header", headerEntry.GetData<LocalizedStringEntry>() }, { "icon", icon.Get<Texture2D>() },
			{ "description", ( maxed ? fullyUpgradedDescriptionEntry : individualItems[level].descriptionEntry ).GetData<LocalizedStringEntry>() },
			{ "cost_cash", maxed ? "" : individualItems[level].baseCurrencyCost.ToString() },
			{ "button", new MUIButton.ButtonReplacementData( PurchaseClickCallback, this ) } } );
	}
	
	#region Purchasable Callbacks
	
	public void PurchaseClickCallback( MUIElement element )
	{
		OnClicked();
	}
	
	#endregion
	
	// buys the next partial item of this upgrade
	void OnClicked()
	{
		InventoryManager inventory = (InventoryManager)UnityEngine.Object.FindObjectOfType( typeof( InventoryManager ) );
		// The current level comes from the first item's id and then selects the next item in
		// itemRefs. Once the level reaches the count, the click does nothing.
		int level = inventory.GetUpgradableItemLevel( itemRefs[0].id );
		if( level >= itemRefs.Count )
			return;
		ItemListing[] nextItem = { new ItemListing( itemRefs[level].id, 1 ) };
		// The cost comes from InventoryManager's next-upgrade cost for the first item, not from
		// the partial entry's baseCurrencyCost.
		if( inventory.AttemptPurchase( inventory.GetNextUpgradeCost( itemRefs[0].id ), 0, nextItem, true ) )
		{
			if( UpgradableItemPurchased != null )
				UpgradableItemPurchased();
		}
		else
			PurchaseFailure();
	}
	
	protected override Transform CreateIfValid()
	{
		if( individualItems == null || individualItems.Length == 0 )
			return null;
		return new GameObject( displayName ).transform;
	}
	
	public UpgradableItemPartialEntry[] individualItems;
	
	[DefaultNameField]
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef headerEntry;
	
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef fullyUpgradedDescriptionEntry;
	
	[RequireType( typeof( Texture2D ) )]
	public AssetManagerRef icon;
	
	/// <summary>
	/// Static, so it fires for a purchase made through any UpgradableItemEntry.
	/// </summary>
	public static event Action UpgradableItemPurchased;
}
