/*
 * Catalog entries that can become rows of a UI list. Each entry creates its row only when valid,
 * tags it with a Replaceable that holds the entry, and refreshes the row's content. The static
 * helpers walk a list's rows and refresh each one from the entry stored on it. ListHeadingEntry
 * fills a heading row's text from a localized string entry.
 */
using UnityEngine;

[System.Serializable]
public abstract class ListEntryData : ManagedEntry
{
    protected abstract Transform CreateIfValid();
    public abstract void Refresh(Transform t);

    // The entry's row, when it is to be listed: it keeps the entry as its custom data and is filled by Refresh.
    public Transform Create()
    {
        Transform t = CreateIfValid();
        if (t != null)
        {
            // An existing Replaceable on the row is reused before a new one is added.
            Replaceable r = t.GetComponent<Replaceable>() ?? t.gameObject.AddComponent<Replaceable>();
            r.SetCustomData(this);
            Refresh(t);
        }
        return t;
    }

    public static void RefreshEntries(MUIElement element)
    {
        // Refreshes the nearest MUIList above the element; nothing happens when there is none.
        MUIList list = element.GetComponentInParent<MUIList>();
        if (list != null)
            RefreshEntries(list);
    }//RefreshEntries()

    public static void RefreshEntries(MUIList list)
    {
        for (int i = 0; i < list.elementParent.childCount; i++)
            RefreshEntry(list, i);
    } //RefreshEntries()

    public static void RefreshEntry(MUIList list, int rowIndex)
    {
        Transform row = list.elementParent.GetChild(rowIndex);
        Replaceable r = row.GetComponent<Replaceable>();
        // Rows without a Replaceable, or whose custom data is not a list entry, are left as they
        // are.
        ListEntryData entry = r == null ? null : r.customData as ListEntryData;
        if (entry != null)
            entry.Refresh(row);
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
        BitmapTextRenderer text = t.GetComponentInChildren<BitmapTextRenderer>(true);
        LocalizedStringEntry header = headerEntry.GetData<LocalizedStringEntry>();
        // The text is left unchanged when either the text renderer or the string entry is missing.
        if (text != null && header != null)
            text.SetText(header);
    }
}

[System.Serializable]
public class ListHeadingData
{
    public ListHeadingEntry[]  entries;
} //ListHeadingData
