using UnityEngine;
using System;
using System.Collections;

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
		_instance = this;
		singletonGO = gameObject;
		DontDestroyOnLoad(singletonGO);
	}

	private void Start()
	{
		DownloadRemoteSync();
	}
	
	private void OnApplicationPause(bool paused)
	{
		if (!paused)
		{
			DownloadRemoteSync();
		}
	}
 
    private void DownloadRemoteSync()
    {
        if (state != RemoteSyncManagerState.Idle || MasterObject._build == null || string.IsNullOrEmpty(MasterObject._build.remoteSyncURL))
        {
            return;
        }
        state = RemoteSyncManagerState.Downloading;
        StartCoroutine(Download(MasterObject._build.remoteSyncURL));
    }

    // fetch the version file, then the newer resources bundle
    private IEnumerator Download(string url)
    {
        WWW versionFile = new WWW(url + "version");
        yield return versionFile;
        int version;
        if (versionFile.error != null || !int.TryParse(versionFile.text.Trim(), out version) || version <= GeneratedRemoteVersion.version)
        {
            Debug.Log("RemoteSyncManager: no newer data (" + versionFile.error + ")");
            state = RemoteSyncManagerState.Idle;
            yield break;
        }
        WWW bundleFile = WWW.LoadFromCacheOrDownload(url + "bundle_resources_" + version, version);
        yield return bundleFile;
        if (bundleFile.error != null || bundleFile.assetBundle == null)
        {
            Debug.Log("RemoteSyncManager: bundle failed (" + bundleFile.error + ")");
            state = RemoteSyncManagerState.Idle;
            yield break;
        }
        bundleToLoad = bundleFile.assetBundle;
        state = RemoteSyncManagerState.Ready;
    }

	public void LoadRemoteSyncIfAvailable()
	{
		if (bundleToLoad == null)
		{
			return;
		}
		JsonManager.Clear();
		JsonManager.Load();
		foreach (UnityEngine.Object asset in bundleToLoad.LoadAllAssets())
		{
			JsonManager.AddAsset(asset);
		}
		bundleToLoad.Unload(false);
		bundleToLoad = null;
		if (RemoteSyncCallback != null)
		{
			RemoteSyncCallback();
		}
		state = RemoteSyncManagerState.Idle;
	}
	
	private void OnDestroy()
	{
		if (bundleToLoad != null)
		{
			bundleToLoad.Unload(false);
		}
		if (_instance == this)
		{
			_instance = null;
		}
	}
	
	private void OnApplicationQuit()
	{
		OnDestroy();
	}
}
