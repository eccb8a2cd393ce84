/*
 * Stores both currencies and all item counts as SaveDataInterface entries, with the items kept in
 * one "id:count" string. Every item read or write goes through InventoryAccesor, which parses that
 * string into a dictionary and writes it back when disposed. Currency setters raise
 * CurrencyUpdated. Upgrade levels are counted from owned partial items in the JSON catalogs.
 * AddDefaults must create the entries before Load, Save or any item call.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Inventory manager.
/// </summary>
public class SimpleInventoryManager :  InventoryManager 
{
	/// <summary>
	/// The base currency.
	/// </summary>
	private SaveDataInterface.DataEntry _baseCurrency; 		// hard currency obtained from cards
	
	/// <summary>
	/// The premium currency.
	/// </summary>
	private SaveDataInterface.DataEntry _premiumCurrency; 	// soft currency used for purchasing items
	
	/// <summary>
	/// The inventory.
	/// </summary>
	private SaveDataInterface.DataEntry _inventory; 		// item inventory
	
	/// <summary>
	/// Occurs when currency updated.
	/// </summary>
	public static event Action CurrencyUpdated;
	
	internal override int baseCurrency
	{
		get
		{
			// The stored value is cast to int, so the entry must hold an int.
			return (int)_baseCurrency.Get();
		}
		set 
		{
			_baseCurrency.Set(value);
			if (CurrencyUpdated != null)
				CurrencyUpdated();
		}
	}
	
	internal override int premiumCurrency
	{
		get
		{
			return (int)_premiumCurrency.Get();
		}
		set 
		{
			_premiumCurrency.Set(value);
			if (CurrencyUpdated != null)
				CurrencyUpdated();
		}
	}
	
	private void AddItemListing(ItemListing[] items)
	{
		if (items == null)
			return;
		foreach (ItemListing listing in items)
		{
			// Null listings are skipped, and each other listing adds its count to what is already
			// owned.
			if (listing != null)
				AddItems(listing.id.id, listing.numberOfItems);
		}
	}
	
	internal override void SetItemCount(int item, int count)
	{
		// The using block's Dispose writes the changed dictionary back into the entry.
		using (InventoryAccesor accesor = new InventoryAccesor(_inventory))
		{
			accesor.Set(item, count);
		}
	}
	
	internal override void AddItems(int item, int count)
	{
		// For example, with 2 of item 7 stored, AddItems(7, 3) reads 2 and sets 5. An item never
		// stored reads as 0.
		SetItemCount(item, GetItemCount(item) + count);
	}

	internal override bool AttemptPurchase(int baseCurrencyCost, int premiumCurrencyCost, ItemListing[] items, bool addItem)
	{
		// Both costs are checked before either is deducted. With 100 base and 5 premium, costs of
		// 50 and 10 return false and change nothing. A success raises CurrencyUpdated twice, once
		// per setter.
		if (baseCurrency < baseCurrencyCost || premiumCurrency < premiumCurrencyCost)
			return false;
		baseCurrency -= baseCurrencyCost;
		premiumCurrency -= premiumCurrencyCost;
		if (addItem)
			AddItemListing(items);
		return true;
	}
	
	internal override int GetItemCount(int item)
	{
		using (InventoryAccesor accesor = new InventoryAccesor(_inventory))
		{
			// Reading also disposes the accessor, which writes the same contents back into the
			// entry.
			return accesor.Get(item);
		}
	}
	
	internal override ManagedEntry GetItem(int item)
	{
		return JsonManager.GetEntry(typeof(Item), item);
	}
	
	internal override int GetNumberOfItemsForSlot(int slot)
	{
		int count = 0;
		using (InventoryAccesor accesor = new InventoryAccesor(_inventory))
		{
			foreach (int item in accesor.Items)
			{
				EquippableItem equippable = GetItem(item) as EquippableItem;
				// Only items with a count above 0 that are equippable and belong to the given slot
				// are counted.
				if (accesor.Get(item) > 0 && equippable != null && equippable.slot.id == slot)
					count++;
			}
		}
		return count;
	}
	
	internal override int GetCountItemCost(int item)
	{
		// Returns the base cost of the first catalog entry selling this item, or -1 if none does.
		foreach (PurchasableCountEntry entry in CatalogEntries<PurchasableCountEntry>())
		{
			if (entry.item.id == item)
				return entry.baseCurrencyCost;
		}
		return -1;
	}
	
	#region Upgradable item methods
	internal override UpgradableItemEntry GetUpgradableItemEntry(int item)
	{
		foreach (UpgradableItemEntry entry in CatalogEntries<UpgradableItemEntry>())
		{
			foreach (UpgradableItemPartialEntry partial in entry.individualItems)
			{
				// Returns the first upgrade chain that lists this item among its partials, or
				// null.
				if (partial.item.id == item)
					return entry;
			}
		}
		return null;
	}
	
	internal override int GetUpgradableItemLevel(int item)
	{
		return UpgradeLevel(GetUpgradableItemEntry(item));
	}
	
	// the number of the upgrade's partial items already owned
	private int UpgradeLevel(UpgradableItemEntry entry)
	{
		int level = 0;
		if (entry != null)
		{
			foreach (UpgradableItemPartialEntry partial in entry.individualItems)
			{
				// Counts owned partials in any order. For example, owning the first and third of
				// three partials gives level 2.
				if (GetItemCount(partial.item.id) > 0)
					level++;
			}
		}
		return level;
	}
	
	// -1 when fully upgraded
	internal override int GetNextUpgradeCost(int id)
	{
		UpgradableItemEntry entry = GetUpgradableItemEntry(id);
		int level = UpgradeLevel(entry);
		// With three partials and level 2, the cost of partials[2] is returned. At level 3, or
		// with no chain found, the result is -1.
		if (entry == null || level >= entry.individualItems.Length)
			return -1;
		return entry.individualItems[level].baseCurrencyCost;
	}
	
	// the lowest level across all upgradable items
	internal override int GetMinimumItemLevel()
	{
		int minimum = int.MaxValue;
		foreach (UpgradableItemEntry entry in CatalogEntries<UpgradableItemEntry>())
		{
			// Chains with no partials are skipped. If every chain is skipped, the result is 0 and
			// not int.MaxValue.
			if (entry.individualItems.Length > 0)
				minimum = Math.Min(minimum, UpgradeLevel(entry));
		}
		return minimum == int.MaxValue ? 0 : minimum;
	}
	#endregion
	
	private static List<T> CatalogEntries<T>() where T : ManagedEntry
	{
		// Loads the JSON data before reading it. The Contains check keeps an entry found in
		// several catalogs from being listed twice.
		JsonManager.Load();
		List<T> entries = new List<T>();
		foreach (Dictionary<int, ManagedEntry> catalog in JsonManager._ManagedEntriesDictionary.Values)
		{
			foreach (ManagedEntry entry in catalog.Values)
			{
				if (entry is T && !entries.Contains((T)entry))
					entries.Add((T)entry);
			}
		}
		return entries;
	}
	
	#region Saveable methods
	public override void AddDefaults()
	{
		foreach (InventoryDataWrapper wrapper in AssetManager.Instance().FindObjectsOfType(typeof(InventoryDataWrapper)))
		{
			// Each wrapper found recreates all three entries, so with several wrappers the last
			// one's defaults are kept.
			_baseCurrency = new SaveDataInterface.DataEntry(wrapper.data.defaultBaseCurrency, "Inventory_baseCurrency");
			_premiumCurrency = new SaveDataInterface.DataEntry(wrapper.data.defaultPremiumCurrency, "Inventory_premiumCurrency");
			// The inventory entry starts as an empty string, which parses to no items. It must
			// exist before AddItemListing adds the default items.
			_inventory = new SaveDataInterface.DataEntry("", "Inventory_items");
			AddItemListing(wrapper.data.defaultItems);
		}
	}
	
	public override void Save()
	{
		_baseCurrency.Save();
		_premiumCurrency.Save();
		_inventory.Save();
	}
	
	public override void Load()
	{
		_baseCurrency.Load();
		_premiumCurrency.Load();
		_inventory.Load();
		if (CurrencyUpdated != null)
			CurrencyUpdated();
	}
	#endregion
	
	private class InventoryAccesor : IDisposable
	{
		private SaveDataInterface.DataEntry entry;
		private Dictionary<int,int> inventoryDict;
		
		// the entry holds the inventory as "id:count,id:count"
		public InventoryAccesor(SaveDataInterface.DataEntry entryIn)
		{
			entry = entryIn;
			inventoryDict = new Dictionary<int,int>();
			// Empty pieces are dropped, so "" or a trailing comma gives an empty dictionary. For
			// example, "3:2,7:1" gives item 3 with 2 and item 7 with 1.
			foreach (string pair in ((string)entry.Get()).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = pair.Split(':');
				inventoryDict[int.Parse(parts[0])] = int.Parse(parts[1]);
			}
		}
		
		public void Dispose()
		{
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<int,int> pair in inventoryDict)
				pairs.Add(pair.Key + ":" + pair.Value);
			// Writes every pair back in the dictionary's enumeration order.
			entry.Set(string.Join(",", pairs.ToArray()));
		}
		
		public void Set(int key, int value)
		{
			inventoryDict[key] = value;
		}
		
		public int Get(int key)
		{
			int value;
			// TryGetValue leaves value at 0 when the key is absent, so unknown items read as 0.
			inventoryDict.TryGetValue(key, out value);
			return value;
		}
		
		public IEnumerable<int> Items
		{
			get
			{
				return inventoryDict.Keys;
			}
		}
	}
}
