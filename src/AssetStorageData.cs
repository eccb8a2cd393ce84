/// <summary>
/// Serializable lists of stored asset references. Each entry records its object and the object's
/// runtime type name from GetType().ToString(). The linked form serializes its object reference;
/// the unlinked form carries a guid string instead and keeps its object only in memory.
/// </summary>
[System.Serializable]
public class AssetStorageEntry
{
    public string type;
    /// <summary>
    /// guid accepts a value and discards it; the linked entry stores no guid.
    /// </summary>
    public string guid { set { } }
    [UnityEngine.SerializeField]
    internal UnityEngine.Object o;
    public AssetStorageEntry()
    {
    }
    /// <summary>
    /// oIn must not be null, since its type is read.
    /// </summary>
    public AssetStorageEntry(UnityEngine.Object oIn)
    {
        o = oIn;
        type = oIn.GetType().ToString();
    }
}

[System.Serializable]
public class AssetStorageEntryUnlinked
{
    public string guid;
    public string type;
    internal UnityEngine.Object o;
    public AssetStorageEntryUnlinked()
    {
    }
    public AssetStorageEntryUnlinked(UnityEngine.Object oIn)
    {
        o = oIn;
        type = oIn.GetType().ToString();
    }
}

[System.Serializable]
public class AssetStorageData
{
    public AssetStorageEntry[] entries;
}

[System.Serializable]
public class AssetStorageDataUnlinked
{
    public AssetStorageEntryUnlinked[] entries;
}
