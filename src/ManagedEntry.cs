[System.Serializable]
public class ManagedEntry
{
    public string displayName;
    [LockedInEditor] public int id;

    public int entryID
    {
        get { return id; }
    }

    public string identifier
    {
        get { return displayName; }
    }

    // The asset name of an entry of the given kind, e.g. "PROGRESSION_Progression_Beach_NonVIP".
    public static string AssetLabel(ManagedEntryType type, string entryName)
    {
        return type + "_" + entryName;
    }
}

[System.Serializable]
public class ManagedEntryRef
{
    [LockedInEditor] public int id;

    public ManagedEntryRef()
    {
    }

    public ManagedEntryRef(int idIn)
    {
        id = idIn;
    }

    // the catalogued entry of type T with this id, or null
    public T GetData<T>() where T : ManagedEntry
    {
        return JsonManager.GetEntry( typeof( T ), id ) as T;
    }
}
