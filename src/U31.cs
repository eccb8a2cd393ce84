using UnityEngine;

/// <summary>
/// App-wide helpers.
/// </summary>
public static class U31
{
	// loads the current level again, so that changed settings take effect
	public static void RestartApp()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
}
