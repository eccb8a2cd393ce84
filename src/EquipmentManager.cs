using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A manager for equipped items
/// </summary>
/// 
// how to use:
//     add to MasterObject's manager array
//     change EquipmentManager to your subclass if necessary
//

public class EquipmentManager : Saveable 
{
	/// <summary>
	/// A list of equipment entries in the order they will appear in the equipment screen
	/// </summary>
	private EquippableSlot[] _equipmentSlotsData;
	public Dictionary<int, SaveDataInterface.DataEntry> equipmentSlots;
	
	/// <summary>
	/// Occurs when equipment is updated/changed
	/// </summary>
	public static event Action EquipmentUpdated;
	
	/// <summary>
	/// Sets an item in a given slot, if the slot number doesn't exist exception will be thrown
	/// </summary>
	/// <param name="slot">The slot</param>
	/// <param name="item">The item to set</param>
	public void SetSlot(int slot, int item)
	{
		equipmentSlots[slot].Set(item);
		if (EquipmentUpdated != null)
			EquipmentUpdated();
	}
	
	#region Saveable methods
	/// <summary>
	/// Denotes what will happen when this is initialized with Init on first time use
	/// </summary>
	public override void AddDefaults()
	{
		equipmentSlots = new Dictionary<int, SaveDataInterface.DataEntry>();
		foreach (EquipmentDataWrapper wrapper in AssetManager.Instance().FindObjectsOfType(typeof(EquipmentDataWrapper)))
		{
			_equipmentSlotsData = wrapper.data.entries;
			foreach (EquippableSlot slot in _equipmentSlotsData)
				equipmentSlots[slot.id] = new SaveDataInterface.DataEntry(slot.defaultItem.id, "Equip_" + slot.id);
		}
	}
	
	/// <summary>
	/// Loads from the Save Data Interface
	/// </summary>
	public override void Load()
	{
		foreach (SaveDataInterface.DataEntry entry in equipmentSlots.Values)
			entry.Load();
		if (EquipmentUpdated != null)
			EquipmentUpdated();
	}
	
	/// <summary>
	/// Saves to the Save Data Interface
	/// </summary>
	public override void Save()
	{
		foreach (SaveDataInterface.DataEntry entry in equipmentSlots.Values)
			entry.Save();
	}
	
	#endregion
}
