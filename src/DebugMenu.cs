using UnityEngine;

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
}
