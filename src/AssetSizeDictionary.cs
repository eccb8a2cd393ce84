using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AssetSizeDictionary : ScriptableObject
{
	public Dictionary<string, float> dictionary;
	public Dictionary<string, float> shortNameDictionary;
	public Dictionary<string, string> shortNameToPath;
	public string[] stringArray;
	public float[] floatArray;
	public static string IPhoneAssetSizeDictionaryResLoc = "Assets/Resources/Data/MemCheck/iPhoneAssetSizeDictionary.asset";
	public static string DesktopAssetSizeDictionaryResLoc = "Assets/Resources/Data/MemCheck/desktopAssetSizeDictionary.asset";
	private static AssetSizeDictionary _instance;
	private static AssetSizeDictionary _AndroidInstance;
	private static AssetSizeDictionary _IPhoneInstance;
	private static AssetSizeDictionary _DesktopInstance;
	public static string AndroidAssetSizeDictionaryResLoc = null;
	public void Finish()
	{
	}
	private void OnEnable()
	{
	}
}
