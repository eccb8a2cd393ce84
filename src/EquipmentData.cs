/// <summary>
/// Serializable wrappers, each holding one array of catalog entries: slots, equippable items, skins
/// and generic items.
/// </summary>
[System.Serializable]
public class EquipmentData
{
	public EquippableSlot[] entries;
} // EquipmentData

[System.Serializable]
public class EquippableItemData
{
	public EquippableItem[] entries;
} // EquippableItemData

[System.Serializable]
public class EquippableSkinData
{
	public EquippableSkin[] entries;
} // EquippableSkinData

[System.Serializable]
public class GenericItemData
{
	public Item[] entries;
} // GenericItemData
