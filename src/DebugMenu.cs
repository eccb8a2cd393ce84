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
	}

	public void Init()
	{
	}
	
	private void ToggleListCallback(MUIElement element)
	{
	}
	
	internal void ToggleList()
	{
	}

	public virtual void InitList()
	{
	}
	
	private void ReInitDebugMenu(MUIElement elem)
	{
	}
	
	protected void Disable()
	{
	}
	
	private void DeleteSaveDataCallback(MUIElement element)
	{
	}
	
	private void DisableDebugMenuCallback(MUIElement element)
	{
	}
	
	private void DisableHUDcallback(MUIElement element)
	{
	}
	
	// flips the named bool of the live tuning data
	protected void ToggleTuningKey(MUIElement element, string key)
	{
		System.Reflection.FieldInfo field = typeof(TuningData).GetField(key);
		TuningData tuning = TuningDataWrapper.Live;
		field.SetValue(tuning, !(bool)field.GetValue(tuning));
		Debug.Log(key + " = " + field.GetValue(tuning));
	}
}
