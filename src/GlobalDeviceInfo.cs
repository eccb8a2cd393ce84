using UnityEngine;

/// <summary>
/// Settings of this device, kept in PlayerPrefs, and whether the app was exited.
/// </summary>
public class GlobalDeviceInfo
{
	public static bool didExitApp;
	static GlobalDeviceInfo instance;

	public bool hasOptedForLowGraphics = PlayerPrefs.GetInt("GlobalDeviceInfo_lowGraphics", 0) != 0;

	public static GlobalDeviceInfo Instance()
	{
		if (instance == null)
		{
			instance = new GlobalDeviceInfo();
		}
		return instance;
	}

	public void Save()
	{
		PlayerPrefs.SetInt("GlobalDeviceInfo_lowGraphics", hasOptedForLowGraphics ? 1 : 0);
		PlayerPrefs.Save();
	}
}
