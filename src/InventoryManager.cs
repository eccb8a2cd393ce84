/*
 * Abstract contract for a Saveable inventory: two currency properties, item counts, upgrade levels
 * and purchases. PurchaseManager finds an instance of it with FindObjectOfType and grants currency
 * and items through it. The shown SimpleInventoryManager keeps all of this in save entries.
 */
using UnityEngine;

/// <summary>
/// An inventory manager is just a saveable object with responsibilities defined to handle inventory
/// </summary>
public abstract class InventoryManager : Saveable 
{
	private ItemListing[] singleListing;
	
	#region Setters and getters for currency
	internal abstract int baseCurrency { get; set; }
	internal abstract int premiumCurrency { get; set; }
	#endregion
	
	#region Upgradable item methods
	internal abstract UpgradableItemEntry GetUpgradableItemEntry(int item);
	internal abstract int GetUpgradableItemLevel(int item);
	internal abstract int GetNextUpgradeCost(int id);
	#endregion
	
	/// <summary>
	/// Returns whether the purchase went through. addItem says whether the listed items are granted
	/// along with paying the costs.
	/// </summary>
	internal abstract bool AttemptPurchase(int baseCurrencyCost, int premiumCurrencyCost, ItemListing[] items, bool addItem);
	internal abstract int GetMinimumItemLevel();
	internal abstract int GetCountItemCost(int item);
	internal abstract int GetItemCount(int item);
	internal abstract int GetNumberOfItemsForSlot(int slot);
	internal abstract ManagedEntry GetItem(int item);
	internal abstract void SetItemCount(int item, int count);
	internal abstract void AddItems(int item, int count);
}
