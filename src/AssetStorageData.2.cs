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
