using UnityEngine;

[System.Serializable]
public abstract class ListEntryData : ManagedEntry
{
    protected abstract Transform CreateIfValid();
    public abstract void Refresh(Transform t);

    public static void RefreshEntries(MUIElement element)
    {
    }//RefreshEntries()

    public static void RefreshEntries(MUIList list)
    {
    } //RefreshEntries()

    public static void RefreshEntry(MUIList list, int pageIndex)
    {
    } //RefreshEntry()
}

[System.Serializable]
public class ListData
{
    [RequireType(typeof(ListEntryData))] public ManagedEntryRef[] entries;
}

[System.Serializable]
public partial class ListHeadingEntry : ListEntryData
{
    [RequireType(typeof(LocalizedStringEntry))] [DefaultNameField]public ManagedEntryRef headerEntry;
    [RequireType(typeof(UnityEngine.GameObject))]public AssetManagerRef prefab;
    public override void Refresh(Transform t)
    {
    }
}

[System.Serializable]
public class ListHeadingData
{
    public ListHeadingEntry[]  entries;
} //ListHeadingData
