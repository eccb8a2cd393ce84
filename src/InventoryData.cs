/// <summary>
/// Serializable inventory catalog types. ItemListing counts items of one Item entry; Item adds a
/// prefab, EquippableItem a slot, EquippableSkin its visual assets with alternate material and
/// mesh, and EquippableSlot a default item. InventoryData lists the starting items and two starting
/// currency balances.
/// </summary>
[System.Serializable]
public class ItemListing
{
    [RequireType(typeof(Item))] public ManagedEntryRef id;
    public int numberOfItems;

    public ItemListing()
    {
    }
    /// <summary>
    /// Wraps a raw id in a new reference; nothing here checks that an Item with that id exists.
    /// </summary>
    public ItemListing(int idIn, int numberOfItemsIn)
    {
        id = new ManagedEntryRef(idIn);
        numberOfItems = numberOfItemsIn;
    }
}

[System.Serializable]
public class Item
    : ManagedEntry
{
    [RequireType(typeof(UnityEngine.Transform))] public AssetManagerRef prefab;
}

[System.Serializable]
public class EquippableSkin : EquippableItem
{
    [RequireType(typeof(UnityEngine.Transform))] public AssetManagerRef skin;
    [RequireType(typeof(UnityEngine.Texture2D))] public AssetManagerRef texture;
    [RequireType(typeof(UnityEngine.Material))] public AssetManagerRef material;
    [RequireType(typeof(UnityEngine.Material))] public AssetManagerRef material_alt;
    [RequireType(typeof(UnityEngine.Mesh))] public AssetManagerRef mesh;
    [RequireType(typeof(UnityEngine.Mesh))] public AssetManagerRef mesh_alt;
    [RequireType(typeof(EquippableItem))] public ManagedEntryRef SecondarySkin;
}

[System.Serializable]
public class EquippableItem
    : Item
{
    [RequireType(typeof(EquippableSlot))] public ManagedEntryRef slot;
}

[System.Serializable]
public class EquippableSlot : ManagedEntry
{
    [RequireType(typeof(EquippableItem))] public ManagedEntryRef defaultItem; 
}

[System.Serializable]
public class InventoryData
{
    [RequireType(typeof(Item))] public ItemListing[] defaultItems;

    public int defaultBaseCurrency;
    public int defaultPremiumCurrency;
}
