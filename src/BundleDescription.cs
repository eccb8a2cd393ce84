/*
 * Tracks one asset bundle or scene through loading. It holds the name and type, the loaded bundle,
 * the request or async operation in flight, status flags, priority and load options, and the
 * assets it contains.
 */
using System.Collections.Generic;
using UnityEngine;

public class BundleDescription
{
    public string name;
    public AssetBundle loadedBundle;
    public WWW streamer;
    public AsyncOperation asyncOperation;
    public BundleType type;
    public bool levelFromPlayer =  false;
    public bool cached = false;
    public bool unloadAfterCaching = false;
    public bool loading = false;
    public bool loadLevel = false;
    public bool levelLoaded = false;
    public bool loadError = false;
    public int loadPriority = 0;
    public bool loadAsync = false;
    public bool loadAdditive = false;
    public int hackLoadFrameCount = 0;
    public float HackLastLoadProgress = 0;
    public List<string> containedAssets;
    public List<string> assetNames;
    public BundleDescription(string name)
    {
        containedAssets = new List<string>();
        assetNames = new List<string>();
        this.name = name;
    }
    public BundleDescription(string name, BundleType type)
    {
        containedAssets = new List<string>();
        assetNames = new List<string>();
        this.name = name;
        this.type = type;
    }
    /// <summary>
    /// Scene form: the only asset name is the scene file built from path and name, so Levels/ and
    /// Beach give Levels/Beach.unity. containedAssets stays empty and type keeps its default.
    /// </summary>
    public BundleDescription(string levelName, string levelPath)
    {
        containedAssets = new List<string>();
        assetNames = new List<string>();
        this.name = levelName;
        assetNames.Add(levelPath + levelName + ".unity");
        levelFromPlayer = false;
    }
    /// <summary>
    /// Adds one path and one name at the same index of the two lists. The scene constructor adds a
    /// name without a path, so for a scene the lists differ in length.
    /// </summary>
    public void AddAsset(string assetPath, string assetName)
    {
        containedAssets.Add(assetPath);
        assetNames.Add(assetName);
    }
}
