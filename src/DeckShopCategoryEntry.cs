/*
 * Defines a deck shop category row that shows its name and icon and marks itself locked or coming
 * soon from its map. On click it swaps the contents of the surrounding list for rows of its board
 * collections.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 219, 414

[Serializable]
public class DeckShopCategoryEntry : ListEntryData
{
	[DefaultNameField]
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef name;
	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef icon;
	[RequireType(typeof(MapEntry))]
	public ManagedEntryRef map;
	
	[RequireType(typeof(DeckShopCollectionEntry))]
	public ManagedEntryRef[] collections;

	int myPage = 0;

	protected override Transform CreateIfValid()
	{
		if (collections == null || collections.Length == 0)
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		Util.DoReplacements(t, new Dictionary<string, object> {
			{ "name", name.GetData<LocalizedStringEntry>() }, { "icon", icon.Get<Texture2D>() },
			{ "button", new MUIButton.ButtonReplacementData(CategoryClicked, this) } });
		// The lock and coming-soon flags are set only when a map is referenced and resolves;
		// otherwise the layout keeps its current state.
		if (map != null)
		{
			
			var mapEntry = map.GetData<MapEntry>();
			if( mapEntry != null )
			{
				Util.DoReplacements(t, new Dictionary<string, object> { { "locked", !MapEntry.IsUnlocked(mapEntry.unlock) }, { "comingSoon", mapEntry.comingSoon } });
			}
		}
	}	
	
	// the list shows this category's collections in place of the categories
	public static void CategoryClicked(MUIElement element)
	{
		DeckShopCategoryEntry category = (DeckShopCategoryEntry)element.customData;
		MUIList list = element.GetComponentInParent<MUIList>();
		// The list is cleared before the collection rows are added, so the categories stay gone
		// until something fills the list again. A collection that returns no row is skipped.
		list.Clear(true);
		foreach (ManagedEntryRef collection in category.collections)
		{
			Transform row = collection.GetData<DeckShopCollectionEntry>().Create();
			if (row != null)
				list.AddListElement(row.gameObject);
		}
	}
}
#pragma warning restore 219, 414
