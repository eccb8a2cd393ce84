/*
 * Holds asset sizes keyed by asset path, with one instance per platform loaded on demand from
 * Resources and cached in a static field. Finish flattens the dictionary into two parallel arrays,
 * which are the serialized fields. OnEnable rebuilds from those arrays the path dictionary, plus a
 * second one keyed by file name without extension. MemoryFuncs matches loaded object names against
 * that second dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
	/// <summary>
	/// With its path left null this returns null, and MemoryFuncs then logs a warning.
	/// </summary>
	public static AssetSizeDictionary AndroidInstance { get { return Load(ref _AndroidInstance, AndroidAssetSizeDictionaryResLoc); } }
	public static AssetSizeDictionary IPhoneInstance { get { return Load(ref _IPhoneInstance, IPhoneAssetSizeDictionaryResLoc); } }
	public static AssetSizeDictionary DesktopInstance { get { return Load(ref _DesktopInstance, DesktopAssetSizeDictionaryResLoc); } }
	// Loads the asset at a ResLoc path (under Assets/Resources/) the first time; none where the path is null.
	private static AssetSizeDictionary Load(ref AssetSizeDictionary instance, string resLoc)
	{
		if (instance == null && resLoc != null)
		{
			// Resources.Load takes a path relative to a Resources folder, without extension, so
			// the iPhone path becomes Data/MemCheck/iPhoneAssetSizeDictionary. A failed load
			// leaves the cache null, so the next access tries again.
			instance = Resources.Load<AssetSizeDictionary>(resLoc.Replace("Assets/Resources/", "").Replace(".asset", ""));
		}
		return instance;
	}
	// The dictionary is not serialized: its keys and sizes are kept in the two arrays.
	public void Finish()
	{
		stringArray = new string[dictionary.Count];
		floatArray = new float[dictionary.Count];
		// A Dictionary enumerates Keys and Values in the same order, so stringArray[i] and
		// floatArray[i] stay paired.
		dictionary.Keys.CopyTo(stringArray, 0);
		dictionary.Values.CopyTo(floatArray, 0);
	}
	private void OnEnable()
	{
		dictionary = new Dictionary<string, float>();
		shortNameDictionary = new Dictionary<string, float>();
		shortNameToPath = new Dictionary<string, string>();
		for (int i = 0; stringArray != null && i < stringArray.Length; i++)
		{
			// Two paths with the same file name share one short-name entry, and the later one in
			// the array wins.
			string shortName = Path.GetFileNameWithoutExtension(stringArray[i]);
			dictionary[stringArray[i]] = floatArray[i];
			shortNameDictionary[shortName] = floatArray[i];
			shortNameToPath[shortName] = stringArray[i];
		}
	}
}
