using System;
using UnityEngine;
#pragma warning disable 219, 414

[Serializable]
public class EquippableEntry : SimplePurchasableData
{
	[RequireType(typeof(EquippableItem))]
	public ManagedEntryRef item = null;
	[RequireType(typeof(EquippableSlot))]
	public ManagedEntryRef slot = null;
	
	[RequireType(typeof(LocalizedStringEntry))]
	[DefaultNameField]
	public ManagedEntryRef nameEntry;
	
	[RequireType(typeof(LocalizedStringEntry))]
	public ManagedEntryRef descriptionEntry;
	[RequireType(typeof(Texture2D))]	
	public	AssetManagerRef icon;
	
	[RequireType(typeof(Texture2D))]	
	public	AssetManagerRef logo;

	public float stat_up = 100;	
	public float stat_down = 100;	
	public float stat_tap = 100;
	public float stat_hold = 100;
	
	public float cashMultiplierBonus = 0;	
	public int xp = 0;
	public bool canScanWithCamera = false;
	public string scanMatchName = "";
	
	public bool requiresDelivery = false;
	public DeliveryTime deliveryTime;
	
	public int levelRequired;

	
	protected override Transform CreateIfValid()
	{
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		
	}

	public void PurchaseClickCallback(MUIElement element)
	{
		
	}
	
	protected virtual void OnClick()
	{
	
	}
}
#pragma warning restore 219, 414
