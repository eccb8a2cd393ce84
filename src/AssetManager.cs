/*
 * Resolves game assets by object name from one static registry filled from three sources: the
 * inspector list, the JSON storage data (with AssetManagerResource wrappers unwrapped to their
 * object), and assets fetched at runtime from bundles listed in BundleList. Lookups go through
 * GetAsset, which first makes sure an instance has run Start and falls back to Resources.Load for
 * unknown names. Bundle loads run as coroutines on the instance. Each loaded asset is also
 * recorded in loadedAssets, so UnloadAssets can drop exactly those names before asking Unity to
 * free unused assets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetManager : MonoBehaviour
{
    public const string DATA_PATH = "assets/template/resources/assetmanager_data.json.txt";
    public const string resourceDir = "Assets/AssetManager/Resources/";
    public const string bundleDir = "Assets/AssetManager/Bundles/";
	public static AssetManager instance;
	public List<UnityEngine.Object> allAssets;

    /// <summary>
    /// Shared by every instance and keyed by UnityEngine.Object.name, so a later asset with the
    /// same name replaces an earlier one in lookups.
    /// </summary>
    private static Dictionary<string, UnityEngine.Object> assets;
    /// <summary>
    /// Names that came from bundles; UnloadAssets removes these keys from assets.
    /// </summary>
    private static Dictionary<string, UnityEngine.Object> loadedAssets;
    public AssetStorageDataWrapper wrapper;
    public static Dictionary<string, BundleItem> bundleAssets;
    internal static bool simulateWeb = false;
    /// <summary>
    /// Counts coroutines started by LoadBundleAsset that have not yet finished; it is decremented
    /// on both the failure path and the success path.
    /// </summary>
    private static int pendingLoads;

    /// <summary>
    /// Rebuilds the name-to-bundle map from BundleList on each call. When the list is missing the
    /// map stays empty, and a later item with a repeated name wins.
    /// </summary>
    public static void GetBundleData()
    {
        bundleAssets = new Dictionary<string, BundleItem>();
        if (BundleList.instance != null && BundleList.instance.bundles != null)
        {
            foreach (BundleItem item in BundleList.instance.bundles)
            {
                bundleAssets[item.name] = item;
            }
        }
    }

    public void LoadBundleAsset(string name, Type type)
    {
        BundleItem item;
        if (bundleAssets == null || !bundleAssets.TryGetValue(name, out item))
        {
            Debug.LogWarning("AssetManager: no bundle holds " + name);
            return;
        }
        // Counted before the coroutine starts, so the load is pending from the moment this method
        // returns.
        pendingLoads++;
        StartCoroutine(LoadFromBundle(item, name, type));
    }

    private IEnumerator LoadFromBundle(BundleItem item, string name, Type type)
    {
        // Bundle paths are appended to the build's remoteBundleURL when a build object exists, and
        // used as given otherwise.
        string url = MasterObject._build == null ? item.path : MasterObject._build.remoteBundleURL + item.path;
        // With simulateWeb a plain WWW request is made; otherwise Unity's cache is used, keyed by
        // URL and item.version, so raising the version forces a fresh download.
        WWW www = simulateWeb ? new WWW(url) : WWW.LoadFromCacheOrDownload(url, item.version);
        yield return www;
        if (www.error != null || www.assetBundle == null)
        {
            Debug.LogWarning("AssetManager: could not load bundle " + url + ": " + www.error);
        }
        else
        {
            AssetBundle bundle = www.assetBundle;
            UnityEngine.Object asset = bundle.LoadAsset(name, type);
            if (loadedAssets == null)
            {
                loadedAssets = new Dictionary<string, UnityEngine.Object>();
            }
            loadedAssets[name] = asset;
            AddAsset(asset);
            // Unload(false) releases the bundle's own data but keeps the objects loaded from it,
            // so the asset stored above stays usable.
            bundle.Unload(false);
        }
        pendingLoads--;
    }

    /// <summary>
    /// Removes the bundle-loaded names from the registry, then Resources.UnloadUnusedAssets frees
    /// whatever no longer has references. Names from the other sources stay registered.
    /// </summary>
    public void UnloadAssets()
    {
        if (loadedAssets != null)
        {
            foreach (string name in loadedAssets.Keys)
            {
                assets.Remove(name);
            }
            loadedAssets.Clear();
        }
        Resources.UnloadUnusedAssets();
    }

    private void Start()
    {
        instance = this;
        if (allAssets != null)
        {
            foreach (UnityEngine.Object o in allAssets)
            {
                AddAsset(o);
            }
        }
        // Entries from the storage data are registered after allAssets, so when both hold the same
        // name the storage entry wins.
        if (wrapper == null)
        {
            // the storage list is a json data asset
            wrapper = JsonManager.GetData<AssetStorageDataWrapper>("AssetStorageData");
        }
        if (wrapper != null && wrapper.data != null && wrapper.data.entries != null)
        {
            foreach (AssetStorageEntry entry in wrapper.data.entries)
            {
                AssetManagerResource resource = entry.o as AssetManagerResource;
                AddAsset(resource != null ? resource.obj : entry.o);
            }
        }
        // The bundle map is built last; until this has run, LoadBundleAsset reports every name as
        // unknown.
        GetBundleData();
    }

    internal static void AddAsset(UnityEngine.Object o)
    {
        if (o == null)
        {
            return;
        }
        if (assets == null)
        {
            assets = new Dictionary<string, UnityEngine.Object>();
        }
        assets[o.name] = o;
    }

    // the registered asset with this name, else the resource at this path
    internal static UnityEngine.Object GetAsset(string name)
    {
        // Makes sure an instance has run Start, so the registry holds the inspector and storage
        // assets before the lookup.
        Instance();
        UnityEngine.Object o;
        if (assets != null && assets.TryGetValue(name, out o))
        {
            return o;
        }
        return Resources.Load(name);
    }

    public static AssetManager Instance()
    {
        if (instance == null)
        {
            // When no instance has registered yet, the first AssetManager in the scene is found
            // and its Start runs here directly; if Unity later calls Start as well, the same names
            // are registered again.
            instance = (AssetManager)FindObjectOfType(typeof(AssetManager));
            if (instance != null)
            {
                instance.Start();
            }
        }
        return instance;
    }

    // the known assets and loaded json data of the given type
    public new Array FindObjectsOfType(Type type)
    {
        // Candidates come from the registry and from JsonManager.RemoteSyncData, and each object
        // is added once.
        List<UnityEngine.Object> found = new List<UnityEngine.Object>();
        if (assets != null)
        {
            foreach (UnityEngine.Object o in assets.Values)
            {
                if (type.IsInstanceOfType(o))
                {
                    found.Add(o);
                }
            }
        }
        if (JsonManager.RemoteSyncData != null)
        {
            foreach (UnityEngine.Object o in JsonManager.RemoteSyncData)
            {
                if (type.IsInstanceOfType(o) && !found.Contains(o))
                {
                    found.Add(o);
                }
            }
        }
        // Built with Array.CreateInstance so its element type is the requested type, and callers
        // can cast the result to that array type, e.g. Texture2D[].
        Array result = Array.CreateInstance(type, found.Count);
        for (int i = 0; i < found.Count; i++)
        {
            result.SetValue(found[i], i);
        }
        return result;
    }

    /// <summary>
    /// Empties both name maps without unloading anything.
    /// </summary>
    public void Clear()
    {
        if (assets != null)
        {
            assets.Clear();
        }
        if (loadedAssets != null)
        {
            loadedAssets.Clear();
        }
    }
}
