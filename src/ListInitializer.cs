/*
 * Component that sets up a MUIList, with a flag selecting whether to use it and a data path
 * reference whose RequireType attribute names ListDataWrapper as the required type. A further flag
 * defers work to LateUpdate.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Initialized our lists on the MUI acting as ListVeiw.  We would really rather do it this way
/// than using the MUI's FREE ListView.  This should be faster and more scalable.
/// </summary>
public class ListInitializer : MonoBehaviour
{
	private MUIList list = null;

	public bool UseMUIList = false;

	/// <summary>
	/// Every list can be serialized and bundled by Unity
	/// 
	/// Note that our Hashtable and various enumerations cannot be saved as prefabs in Unity,
	/// so we have wrapped them in classes and we use those instead.
	/// </summary>
	[RequireType(typeof(ListDataWrapper))]
	public RemoteSyncFolderRef listDataPath = RemoteSyncFolderRef.none;
	
	/// <summary>
	/// Starts false; Unity calls LateUpdate after every Update in a frame.
	/// </summary>
	private bool needToLateUpdate = false;

	#region Core
    private void Start()
	{
		list = GetComponent<MUIList>();
		foreach (ManagedEntryRef entryRef in listDataPath.GetData<ListDataWrapper>().data.entries)
		{
			Transform row = entryRef.GetData<ListEntryData>().Create();
			if (row == null)
				continue;
			row.gameObject.SetActive(true);
			if (UseMUIList)
				list.AddListElement(row.gameObject);
			else
				row.SetParent(transform, false);
		}
	}
	
	public void OnEnable()
    {        
		needToLateUpdate = true;
    }
	#endregion
	
	public void LateUpdate()
	{		
		if (needToLateUpdate && UseMUIList)
		{
			ListEntryData.RefreshEntries(list);
			list.RefreshItems();
		}
		needToLateUpdate = false;
	}
}
