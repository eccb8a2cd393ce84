/*
 * Builds a debug panel under this object: a "Debug" toggle button, plus an info prefab whose list
 * holds one button per debug action. Init fills debugActions with the four built-in actions and
 * then calls the virtual InitList, so a subclass can append its own actions before the buttons are
 * made. The list starts hidden, and the toggle button flips it. ReInit destroys every child and
 * runs Init again, which rebuilds the panel from scratch.
 */
using UnityEngine;
using System.Collections.Generic;

public class DebugMenu : MonoBehaviour
{
	// Tweaks
	public Transform infoPrefab;
	public Transform oneButtonPrefab;
	
	// Overrideable
	private string infoPrefabName;
	private string oneButtonPrefabName;
	private bool listEnabled;
	
	// Internal
	private MUIList _list;
	private MUIButton _button;
	internal bool initialized;
	protected List<MUIActionCallback.CallbackData> debugActions;
	protected BitmapTextRenderer debugText;
	
	public void Start()
	{
		if (!initialized)
			Init();
	}

	// the toggle button and the info panel (its list and debug text) are made under this object
	public void Init()
	{
		// The toggle button, the list and the debug text are all found inside these instantiated
		// prefabs, so both prefab fields must be set.
		_button = Instantiate(oneButtonPrefab, transform).GetComponent<MUIButton>();
		_button.GetComponentInChildren<BitmapTextRenderer>().SetText("Debug");
		_button.SetClickCallback(ToggleListCallback);
		Transform info = Instantiate(infoPrefab, transform);
		_list = info.GetComponentInChildren<MUIList>();
		debugText = info.GetComponentInChildren<BitmapTextRenderer>();
		
		debugActions = new List<MUIActionCallback.CallbackData>();
		debugActions.Add(new MUIActionCallback.CallbackData("DeleteSaveData", DeleteSaveDataCallback));
		debugActions.Add(new MUIActionCallback.CallbackData("DisableDebugMenu", DisableDebugMenuCallback));
		debugActions.Add(new MUIActionCallback.CallbackData("DisableHUD", DisableHUDcallback));
		debugActions.Add(new MUIActionCallback.CallbackData("ReInit", ReInitDebugMenu));
		// Runs after the built-in actions are added and before the loop, so any CallbackData a
		// subclass adds here also gets a button.
		InitList();
		foreach (MUIActionCallback.CallbackData action in debugActions)
		{
			// Each action button is made without a parent; AddListElement is what places it in the
			// list.
			Transform button = Instantiate(oneButtonPrefab);
			button.GetComponentInChildren<BitmapTextRenderer>().SetText(action.name);
			button.GetComponent<MUIButton>().SetClickCallback(action.callback);
			_list.AddListElement(button.gameObject);
		}
		listEnabled = false;
		_list.gameObject.SetActive(false);
		initialized = true;
	}
	
	private void ToggleListCallback(MUIElement element)
	{
		ToggleList();
	}
	
	internal void ToggleList()
	{
		listEnabled = !listEnabled;
		_list.gameObject.SetActive(listEnabled);
	}

	public virtual void InitList()
	{
	}
	
	/// <summary>
	/// Clears the initialized flag first, so Init does a full rebuild, including a fresh
	/// debugActions list.
	/// </summary>
	private void ReInitDebugMenu(MUIElement elem)
	{
		foreach (Transform child in transform)
			Destroy(child.gameObject);
		initialized = false;
		Init();
	}
	
	protected void Disable()
	{
		foreach (Transform child in transform)
			child.gameObject.SetActive(false);
		enabled = false;
	}
	
	private void DeleteSaveDataCallback(MUIElement element)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
	
	private void DisableDebugMenuCallback(MUIElement element)
	{
		Disable();
	}
	
	// hides the screen on show
	private void DisableHUDcallback(MUIElement element)
	{
		GUIManager.BlinkScreen();
	}
	
	// flips the named bool of the live tuning data
	protected void ToggleTuningKey(MUIElement element, string key)
	{
		// The key must name a public bool field of TuningData. GetField finds the field by that
		// exact name, and the cast to bool needs its value to be a bool.
		System.Reflection.FieldInfo field = typeof(TuningData).GetField(key);
		TuningData tuning = TuningDataWrapper.Live;
		field.SetValue(tuning, !(bool)field.GetValue(tuning));
		Debug.Log(key + " = " + field.GetValue(tuning));
	}
}
