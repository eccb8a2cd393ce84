/*
 * Defines an item that can be bought and then equipped in a slot. Refresh shows its texts, costs
 * and stats, and whether it is owned (inventory count above zero) and equipped (the slot's current
 * value, cast to int, equals the item id). Clicking equips the item, buying it first when it is
 * not owned. An item that needs delivery passes false as the last argument of AttemptPurchase and
 * opens the delivery dialog instead of being equipped here.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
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
		base.Refresh(t);
		InventoryManager inventory = (InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager));
		EquipmentManager equipment = (EquipmentManager)UnityEngine.Object.FindObjectOfType(typeof(EquipmentManager));
		Util.DoReplacements(t, new Dictionary<string, object> {
			{ "name", nameEntry.GetData<LocalizedStringEntry>() }, { "description", descriptionEntry.GetData<LocalizedStringEntry>() },
			{ "icon", icon.Get<Texture2D>() }, { "logo", logo.Get<Texture2D>() },
			{ "cost_cash", baseCurrencyCost.ToString() }, { "cost_gold", premiumCurrencyCost.ToString() },
			{ "stat_up", stat_up }, { "stat_down", stat_down }, { "stat_tap", stat_tap }, { "stat_hold", stat_hold },
			{ "owned", inventory.GetItemCount(item.id) > 0 }, { "equipped", (int)equipment.equipmentSlots[slot.id].Get() == item.id },
			{ "button", new MUIButton.ButtonReplacementData(PurchaseClickCallback, this) } });
	}

	public void PurchaseClickCallback(MUIElement element)
	{
		OnClick();
	}
	
	// equips the item, buying it first when not owned; a board to be delivered is added on delivery
	protected virtual void OnClick()
	{
		InventoryManager inventory = (InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager));
		// Only an unowned item is bought; an owned one goes straight to SetSlot without a charge.
		if (inventory.GetItemCount(item.id) == 0)
		{
			if (!inventory.AttemptPurchase(baseCurrencyCost, premiumCurrencyCost, new ItemListing[] { new ItemListing(item.id, 1) }, !requiresDelivery))
			{
				// A failed purchase shows the not-enough-cash dialog and leaves the slot
				// unchanged.
				PurchaseFailure();
				return;
			}
			if (requiresDelivery)
			{
				DialogGenerator.DoBoardDeliveryDialog(this);
				return;
			}
		}
		((EquipmentManager)UnityEngine.Object.FindObjectOfType(typeof(EquipmentManager))).SetSlot(slot.id, item.id);
	}
}
#pragma warning restore 219, 414
