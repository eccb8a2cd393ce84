/*
 * Serializable preseed data: each entry names a prefab and how many copies of it to preseed, and a
 * snapshot holds a list of such entries.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PreseedInfo
{
    public string name;
    public Transform prefab;
    public int numberOfPreseeds;

    public PreseedInfo()
    {
    }

    public PreseedInfo(PreseedInfo copyMe)
    {
        name = copyMe.name;
        prefab = copyMe.prefab;
        numberOfPreseeds = copyMe.numberOfPreseeds;
    }

}

[System.Serializable]
public class PreseedSnapshot
{
    public List<PreseedInfo> preseedInfo;

    public PreseedSnapshot()
    {
    }

    /// <summary>
    /// Builds a new list of new entries, so changes to the copy leave copyMe alone; if copyMe's
    /// list is null, this throws.
    /// </summary>
    public PreseedSnapshot(PreseedSnapshot copyMe)
    {
        this.preseedInfo = new List<PreseedInfo>();
        foreach(PreseedInfo p in copyMe.preseedInfo)
        {
            this.preseedInfo.Add(new PreseedInfo(p));
        }
    }
}
