using System;
using System.Collections.Generic;
using UnityEngine;

public class AssetManager : MonoBehaviour
{
    public const string DATA_PATH = "assets/template/resources/assetmanager_data.json.txt";
    public const string resourceDir = "Assets/AssetManager/Resources/";
    public const string bundleDir = "Assets/AssetManager/Bundles/";
	public static AssetManager instance;
	public List<UnityEngine.Object> allAssets;

    private static Dictionary<string, UnityEngine.Object> assets;
    private static Dictionary<string, UnityEngine.Object> loadedAssets;
    public AssetStorageDataWrapper wrapper;
    public static Dictionary<string, BundleItem> bundleAssets;
    internal static bool simulateWeb = false;
    private static int pendingLoads;

    public static void GetBundleData() { }
    public void LoadBundleAsset(string name, Type type) { }
    public void UnloadAssets() { }
    private void Start() { }
    internal static void AddAsset(UnityEngine.Object o) { }

    public static AssetManager Instance()
    {
        if (instance == null)
        {
            instance = (AssetManager)FindObjectOfType(typeof(AssetManager));
        }
        return instance;
    }

    // the known assets and loaded json data of the given type
    public new Array FindObjectsOfType(Type type)
    {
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
        Array result = Array.CreateInstance(type, found.Count);
        for (int i = 0; i < found.Count; i++)
        {
            result.SetValue(found[i], i);
        }
        return result;
    }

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
