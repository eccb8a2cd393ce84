using UnityEngine;
using System;

/// <summary>
/// Handles downloading a remote sync bundle -- assume that this is triggered when we know that it should be
/// downloaded, and that after this comes back, you should try to restart -- Unity will auto load the newer resources
/// and for example, after restarting the game now we shouldn't get back to the outside world after a maintenance.
/// 
/// The file looks like this: /remotesync/iphone/bundle_resources_x, bundle_scripts_x, version, flags.  Version has the
/// version number listed in it, but the resources and scripts will always be one higher so that resources have a priority
/// over the files to be loaded.
/// </summary>
public class RemoteSyncManager : MonoBehaviour
{
	private static GameObject singletonGO;
	internal RemoteSyncManagerState state = RemoteSyncManagerState.Idle;
	private AssetBundle bundleToLoad;

	public static event Action RemoteSyncCallback;
	
	private static RemoteSyncManager _instance = null;
	
	private void Awake()
	{
	}

	private void Start()
	{
	}
	
	private void OnApplicationPause(bool paused)
	{
	}
 
    private void DownloadRemoteSync()
    {
    }

	public void LoadRemoteSyncIfAvailable()
	{
	}
	
	private void OnDestroy()
	{
	}
	
	private void OnApplicationQuit()
	{
	}
}
