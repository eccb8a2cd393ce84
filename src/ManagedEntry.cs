[System.Serializable]
public class ManagedEntry
{
    public string displayName;
    [LockedInEditor] public int id;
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
}
