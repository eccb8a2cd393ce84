using System;
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 219, 414

[Serializable]
public class DeckShopCollectionEntry : ListEntryData
{
	[RequireType(typeof(LocalizedStringEntry))]
	[DefaultNameField]
	public ManagedEntryRef name;
	[RequireType(typeof(Texture2D))]
	public AssetManagerRef icon;
	[RequireType(typeof(EquippableEntry))]
	public ManagedEntryRef[] skateboards;
	[RequireType(typeof(ManufacturerEntry))]
	public ManagedEntryRef manufacturer;
	public CollectionBonus bonus;
	public int bonus_level;
	public int levelRequired = 1;
	

	
	private int myPage;
		
	List<Transform> boardEntryParents = new List<Transform>();
	List<Transform> boardEntries = new List<Transform>();
	Transform freeBoard;
	EquippableEntry boardToEquip;
	
	static Transform boardEntryPrefab = null;
	
	public void SetPage(int page)
	{
	
	}
	
	protected override Transform CreateIfValid()
	{
		if (skateboards == null || skateboards.Length == 0)
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
	
	}
	

	void LogoClicked(MUIElement element)
	{

	}

	void BonusClickedCallback(MUIElement element)
	{
	
	}

	void BoardClickedCallback(MUIElement element)
	{
	

	}

	void EquipBoard(MUIElement element)	
	{
	
	}
}
#pragma warning restore 219, 414
