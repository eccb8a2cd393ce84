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
		set 
		{
		}
	}
	
	internal override int premiumCurrency
	{
		set 
		{
		}
	}
	
	private void AddItemListing(ItemListing[] items)
	{
	}
	
	internal override void SetItemCount(int item, int count)
	{
	}
	
	internal override void AddItems(int item, int count)
	{
	}

	#region Saveable methods
	public override void AddDefaults()
	{
	}
	
	public override void Save()
	{
	}
	
	public override void Load()
	{
	}
	#endregion
	
	private class InventoryAccesor : IDisposable
	{
		private SaveDataInterface.DataEntry entry;
		private Dictionary<int,int> inventoryDict;
		
		public InventoryAccesor(SaveDataInterface.DataEntry entryIn)
		{
		}
		
		public void Dispose()
		{
		}
		
		public void Set(int key, int value)
		{
		}
	}
}
