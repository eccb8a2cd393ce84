using UnityEngine;

/// <summary>
/// Starts the download of the game's extra content bundles from a UI button.
/// </summary>
public static class DownloadManager
{
	public static void StartDownload(MUIElement elem)
	{
		SimpleBundleManager bundles = (SimpleBundleManager)Object.FindObjectOfType(typeof(SimpleBundleManager));
		bundles.DownloadBundles(bundles.bundleDownloadType);
	}
}
