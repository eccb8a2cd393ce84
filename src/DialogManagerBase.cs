using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Base class for dialog managers.  A dialog manager handles opening and closing dialogs by managing a dialog queue.
/// General flow is the user calls OpenDialog() with one item in the prefabList.  This gets added to the queue and added 
/// to the UI and UISystem.  When the user taps a button, the callback gets called.  You can close this manually with
/// CloseDialog().  This starts an animation if one is found, and then destroys the dialog object.  This dialog manager
/// always assumes when it clears out, to move to the next dialog.  To prevent this, call CloseDialog(true).
/// </summary>
public class DialogManagerBase : MonoBehaviour 
{
	#region allow for open dialog to set parameters of instance
	/// <summary>
	/// Denote the maximum number of dialogs this dialog manager will have open at any one time
	/// </summary>
	private const int MAX_NUMBER_OF_DIALOGS = 20;           // lol
	
	/// <summary>
	/// A list of transforms that should just be prefabs to show dialogs that don't need replacements or callbacks.
	/// Callbacks are riddled throughout our menu system, and there's not a great way to make them easy/worth putting
	/// in every single dialog type that will just be a simple notification thing.
	/// 
	/// For these additionalDialogPrefabs, they get put into this stringToPrefabDict, and then opened with either OpenDialogByName
	/// or by using OpenDialog with a prefab name set in the DialogData.  Other dialogs can still be opened via the standard
	/// method too, so if you want to mix and match the auto-ness and the manual-ness, feel free.
	/// 
	/// TIP: If you make sure your object names are identical and prefabed for all / most properties, you can use
	/// OpenDialogByName and you don't have to link items up, avoiding having to tweak stuff in the editor.
	/// </summary>
	public Transform[] additionalDialogPrefabs;
	
	/// <summary>
	/// A lookup dictionary that is populated in the setup stage, where additionalDialogPrefabs are plopped into this so
	/// we can open up a given dialog by the transform name -- falls back to searching default places and defaults to the
	/// error dialog, which we can mod to call in if we need.
	/// </summary>
	protected Dictionary<string, Transform> stringToPrefabDict;
	#endregion
	
	#region Dialog Queue stuff
	/// <summary>
	/// The list of dialogs that this manager is holding
	/// </summary>
	private List<DialogData> dialogList;
	
	/// <summary>
	/// private reference to whatever dialog is at the top of the queue
	/// </summary>
	protected DialogData activeDialog;
	#endregion
	
	#region Private vars
	private bool isInitialized = false;
	private static int lastId = 0;
	#endregion
	
	public void Init()
	{
		if (isInitialized)
			return;
		isInitialized = true;
		dialogList = new List<DialogData>();
		stringToPrefabDict = new Dictionary<string, Transform>();
		if (additionalDialogPrefabs != null)
		{
			foreach (Transform prefab in additionalDialogPrefabs)
				stringToPrefabDict[prefab.name] = prefab;
		}
		OnInit();
	}
	
	public virtual void OnInit()
	{
	}
	
	/// <summary>
	/// Closes the dialog with a given id.  Only works if the manager still has this dialog
	/// </summary>
	/// <param name="id">The id of the dialog to close.  Only works if the manager still has this dialog</param>
	public void CloseDialog(int id)
	{
		DialogData dialog = dialogList.Find(d => d.id == id);
		if (dialog != null)
			CloseDialog(dialog, false);
	}
	
	/// <summary>
	/// Sends the dialog to the back by moving the dialog to the end of the queue.
	/// </summary>
	public void SendDialogToBack()
	{
		if (activeDialog == null)
			return;
		dialogList.Remove(activeDialog);
		dialogList.Add(activeDialog);
		activeDialog.transform.gameObject.SetActive(false);
		OpenNextDialog();
	}
	
	/// <summary>
	/// Progress Bar has moved?  Update it
	/// </summary>
	/// <param name="id">Id of dialog to progress</param>
	/// <param name="pct">The pct we're at, between 0 and 1</param>
	public void UpdateLoadingBar(int id, float pct)
	{
		DialogData dialog = dialogList.Find(d => d.id == id);
		if (dialog != null && dialog.progressBar != null)
			dialog.progressBar.SetProgress(pct);
	}
	
	/// <summary>
	/// Update a value in the dialog's replacement dictionary, so that next time it is viewed, this new value gets
	/// fed through the replacer
	/// </summary>
	/// <param name="id">Id of the dialog to update</param>
	/// <param name="key">The key in the replacement dictionary</param>
	/// <param name="val">New value to replace the old one</param>
	public void UpdateDialogData(int id, string key, object val)
	{
		DialogData dialog = dialogList.Find(d => d.id == id);
		if (dialog == null)
			return;
		dialog.replacementData[key] = val;
		if (dialog == activeDialog)
			DoReplacementsDialog(dialog.transform, dialog.replacementData);
	}
	
	/// <summary>
	/// Closes the active (top) dialog
	/// </summary>
	/// <param name="closeForever">Closes forever</param>
	public void CloseDialog(bool closeForever)
	{
		if (activeDialog != null)
			CloseDialog(activeDialog, closeForever);
	}
	
	/// <summary>
	/// Go to the top dialog, rearrange things, and play animation if necessary. Decently destructive.
	/// </summary>
	public void Refresh()
	{
		OpenNextDialog();
	}
	
	/// <summary>
	/// Closes a specific dialog
	/// </summary>
	private void CloseDialog(DialogData dialog, bool closeForever)
	{
		dialogList.Remove(dialog);
		Destroy(dialog.transform.gameObject);
		if (dialog == activeDialog)
		{
			activeDialog = null;
			if (!closeForever)
				OpenNextDialog();
		}
	}
	
	/// <summary>
	/// Uses OpenDialog variant to put dialog in queue and open up if it's the top of the queue
	/// </summary>
	/// <param name="data">The DialogData struct to use when this gets opened from the queue</param>
	protected void OpenDialog(DialogData data)
	{
		if (dialogList.Count >= MAX_NUMBER_OF_DIALOGS)
		{
			Debug.LogWarning("Too many dialogs open");
			return;
		}
		data.id = ++lastId;
		data.transform = Instantiate(data.transform);
		data.transform.gameObject.SetActive(false);
		data.transform.parent = transform;
		data.animation = data.transform.GetComponent<Animation>();
		data.progressBar = data.transform.GetComponentInChildren<MUIProgressBar>(true);
		dialogList.Add(data);
		if (dialogList.Count == 1)
			OpenNextDialog();
	}
	
	/// <summary>
	/// Opens the dialog prefab registered under this name (see stringToPrefabDict) with these replacements.
	/// </summary>
	/// <returns>The id of the dialog, for CloseDialog, UpdateDialogData and UpdateLoadingBar</returns>
	public int OpenDialogByName(string prefabName, Dictionary<string, object> replacementData)
	{
		Init();
		DialogData data = new DialogData();
		data.transform = stringToPrefabDict[prefabName];
		data.replacementData = replacementData;
		OpenDialog(data);
		return data.id;
	}
	
	/// <summary>
	/// Opens the next dialog in the queue
	/// </summary>
	protected void OpenNextDialog()
	{
		activeDialog = dialogList.Count > 0 ? dialogList[0] : null;
		if (activeDialog == null)
			return;
		activeDialog.transform.gameObject.SetActive(true);
		DoReplacementsDialog(activeDialog.transform, activeDialog.replacementData);
		if (activeDialog.animation != null)
			activeDialog.animation.Play();
	}
	
	/// <summary>
	/// If we're trying to replace strings in a Dimmer type of dialog, call into this method with a Dictionary of strings.
	/// </summary>
	/// <param name="t">The transform to seach in to replace things</param>
	/// <param name="replacements">The replacement dictionary</param>
	public static void DoReplacementsDialog(Transform t, Dictionary<string, object> replacements)
	{
		foreach (Replaceable r in t.GetComponentsInChildren<Replaceable>(true))
		{
			if (r.replacementKey != null && replacements.ContainsKey(r.replacementKey))
				r.Replace(r.replacementKey, replacements[r.replacementKey]);
		}
	}
}
