using System;
using UnityEngine;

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
	
		if (map != null)
		{
			
			var cat = map.GetData<MapEntry>() as MapEntry;
			if( cat != null )
			{

			}
			else
				map = null;
		}
	}	
	
	public static void CategoryClicked(MUIElement element)
	{

	}
}
#pragma warning restore 219, 414
