/*
 * Downloads the bundles named in BundleList into Unity's cache one at a time, tracking progress
 * and a downloaded flag per bundle. Init builds the bundle list from BundleList and the build's
 * remote bundle URL, marks each bundle as required, and can start downloading at once.
 * DownloadBundles and CancelDownload need Init to have run first, since they walk that list. A
 * failed download stops the run and is reported through the error callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BundleData
{
    public string url;
    internal string filename;
    public float downloadProgress;
    public bool isDownloaded;
    public bool isRequired;
    public BundleType bundleType;

    /// <summary>
    /// Path levels/beach with suffix .unity3d gives the url levels/beach.unity3d and the filename
    /// beach.unity3d.
    /// </summary>
    public BundleData(string path, string filenameSuffix, bool requiredIn)
    {
        url = path + filenameSuffix;
        filename = System.IO.Path.GetFileName(path) + filenameSuffix;
        isRequired = requiredIn;
    }

    /// <summary>
    /// The name is appended to the build's remoteBundleURL as given.
    /// </summary>
    public BundleData(string name, bool requiredIn)
    {
        filename = name;
        url = MasterObject._build.remoteBundleURL + name;
        isRequired = requiredIn;
    }
}

public class SimpleBundleManager : Saveable
{
    public const int BUNDLE_VERSION = 1;
    public bool downloadOnInit;
    public BundleDownloadType bundleDownloadType;

    private List<BundleData> bundles;
    private List<LevelLoadData> loadQueue;
    private int loadQueueIndex;
    private int failedCount;

    public void DownloadBundles(BundleDownloadType downloadType, Action errorCallback = null)
    {
        StartCoroutine(Download(downloadType, errorCallback));
    }

    private IEnumerator Download(BundleDownloadType downloadType, Action errorCallback)
    {
        foreach (BundleData bundle in bundles)
        {
            // Required mode skips optional bundles, and bundles already marked downloaded are not
            // fetched again.
            if (bundle.isDownloaded || (downloadType == BundleDownloadType.Required && !bundle.isRequired))
            {
                continue;
            }
            // Every bundle uses the same cache version, BUNDLE_VERSION, so a cached copy at that
            // URL is reused.
            WWW www = WWW.LoadFromCacheOrDownload(bundle.url, BUNDLE_VERSION);
            while (!www.isDone)
            {
                bundle.downloadProgress = www.progress;
                yield return null;
            }
            bundle.downloadProgress = www.progress;
            // The first failure ends the whole run; the bundles after it stay undownloaded until
            // DownloadBundles is called again.
            if (www.error != null || www.assetBundle == null)
            {
                failedCount++;
                Debug.LogWarning("SimpleBundleManager: could not download " + bundle.url + ": " + www.error);
                if (errorCallback != null)
                {
                    errorCallback();
                }
                yield break;
            }
            bundle.isDownloaded = true;
            // The loaded bundle is released at once; the cached copy stays for later loads.
            www.assetBundle.Unload(false);
        }
    }

    /// <summary>
    /// Stops every coroutine on this component, not only downloads, and zeroes the progress of
    /// bundles not yet downloaded.
    /// </summary>
    public void CancelDownload()
    {
        StopAllCoroutines();
        foreach (BundleData bundle in bundles)
        {
            if (!bundle.isDownloaded)
            {
                bundle.downloadProgress = 0;
            }
        }
    }

    public override void Init()
    {
        bundles = new List<BundleData>();
        // With no bundle list or no build object, the list stays empty and downloads do nothing.
        if (BundleList.instance != null && BundleList.instance.bundles != null && MasterObject._build != null)
        {
            foreach (BundleItem item in BundleList.instance.bundles)
            {
                bundles.Add(new BundleData(item.path, true));
            }
        }
        if (downloadOnInit)
        {
            DownloadBundles(bundleDownloadType);
        }
    }
}
