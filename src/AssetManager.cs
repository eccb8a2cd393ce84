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
}
