using System;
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

    public BundleData(string path, string filenameSuffix, bool requiredIn)
    {

    }

    public BundleData(string name, bool requiredIn)
    {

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
    }
    public void CancelDownload()
    {
    }
    public override void Init()
    {
    }
}
