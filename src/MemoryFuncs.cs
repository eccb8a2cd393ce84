/*
 * Debug memory reports written to the Unity log. MemoryCheck matches loaded textures, meshes,
 * audio clips, animation clips and materials by name against the platform's AssetSizeDictionary,
 * and lists their stored sizes per type. PrintObjectMemoryStats and DoMemoryOfType compare loaded
 * objects with a baseline kept in static fields from an earlier call. The first compares counts
 * per type; the second compares the names of objects of one type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MemoryFuncs
{
	public class AssetEntry
	{
		public string name;
		public float size;
	}
	public class TypeSorter
	{
		public Type type;
		public int count;
		public TypeSorter(Type typeIn, int countIn)
		{
			type = typeIn;
			count = countIn;
		}
	}
	private static Dictionary<Type, int> baselineDict;
	public static Dictionary<Type, List<string>> baseLineInfo = null;
	private static Comparison<UnityEngine.Object> objectComparison = (a, b) => string.CompareOrdinal(a.name, b.name);
	/// <summary>
	/// Higher counts come first, and equal counts are ordered by type name in ordinal order.
	/// </summary>
	private static Comparison<TypeSorter> typeSorterComparison = (a, b) => a.count != b.count ? b.count - a.count : string.CompareOrdinal(a.type.Name, b.type.Name);
	private static void FinishProcessingStandardAsset(Type type, float assetTypeSize, List<AssetEntry> assetEntryList)
	{
		// Largest sizes first.
		assetEntryList.Sort((a, b) => b.size.CompareTo(a.size));
		string text = type.Name + ": " + assetEntryList.Count + " assets, size " + assetTypeSize;
		foreach (AssetEntry entry in assetEntryList)
		{
			text += "\n" + entry.name + "\t" + entry.size;
		}
		Debug.Log(text);
	}
	private static void FinishProcessingMeshAsset(Type type, float assetTypeSize, List<AssetEntry> assetEntryList)
	{
		FinishProcessingStandardAsset(type, assetTypeSize, assetEntryList);
	}
	private static void FinishProcessingTextureAsset(Type type, float assetTypeSize, List<AssetEntry> assetEntryList)
	{
		FinishProcessingStandardAsset(type, assetTypeSize, assetEntryList);
	}
	// Sizes, from the dictionary, of the loaded assets of a type that it names.
	private static void checkTypeOfAsset(AssetSizeDictionary dict, Type type)
	{
		float assetTypeSize = 0;
		List<AssetEntry> assetEntryList = new List<AssetEntry>();
		foreach (UnityEngine.Object obj in Resources.FindObjectsOfTypeAll(type))
		{
			float size;
			// Objects match by name against file names without extension. Unmatched objects are
			// left out, and several objects sharing one name each add the same size.
			if (dict.shortNameDictionary.TryGetValue(obj.name, out size))
			{
				AssetEntry entry = new AssetEntry();
				entry.name = obj.name;
				entry.size = size;
				assetEntryList.Add(entry);
				assetTypeSize += size;
			}
		}
		if (type == typeof(Mesh))
		{
			FinishProcessingMeshAsset(type, assetTypeSize, assetEntryList);
		}
		else if (type == typeof(Texture2D))
		{
			FinishProcessingTextureAsset(type, assetTypeSize, assetEntryList);
		}
		else
		{
			FinishProcessingStandardAsset(type, assetTypeSize, assetEntryList);
		}
	}
	private static void MemoryCheck(AssetSizeDictionary dict)
	{
		// Null when the platform's asset could not be loaded, or for Android when no path is set.
		if (dict == null)
		{
			Debug.LogWarning("No asset size dictionary for this platform");
			return;
		}
		checkTypeOfAsset(dict, typeof(Texture2D));
		checkTypeOfAsset(dict, typeof(Mesh));
		checkTypeOfAsset(dict, typeof(AudioClip));
		checkTypeOfAsset(dict, typeof(AnimationClip));
		checkTypeOfAsset(dict, typeof(Material));
	}
	private static void MemoryCheckBuild(AssetSizeDictionary dict)
	{
	}
	public static void MemoryCheckCurrentPlaform()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			MemoryCheckAndroid();
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MemoryCheckIPhone();
		}
		else
		{
			// Every other platform, including the editor, uses the desktop sizes.
			MemoryCheckDesktop();
		}
	}
	public static void MemoryCheckAndroid()
	{
		MemoryCheck(AssetSizeDictionary.AndroidInstance);
	}
	public static void MemoryCheckIPhone()
	{
		MemoryCheck(AssetSizeDictionary.IPhoneInstance);
	}
	public static void MemoryCheckDesktop()
	{
		MemoryCheck(AssetSizeDictionary.DesktopInstance);
	}
	public static void MemoryCheckBuildAndroid()
	{
	}
	public static void MemoryCheckBuildIphone()
	{
	}
	public static void ParseEditorLogVoid()
	{
	}
	public static void TestAssetSizeDictionary()
	{
	}
	// Loaded objects per type, most first; after the first call, with the change since that baseline.
	public static void PrintObjectMemoryStats()
	{
		Dictionary<Type, int> counts = new Dictionary<Type, int>();
		foreach (UnityEngine.Object obj in Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object)))
		{
			int count;
			// A type not yet counted reads as 0.
			counts.TryGetValue(obj.GetType(), out count);
			counts[obj.GetType()] = count + 1;
		}
		List<TypeSorter> sorted = new List<TypeSorter>();
		foreach (KeyValuePair<Type, int> pair in counts)
		{
			sorted.Add(new TypeSorter(pair.Key, pair.Value));
		}
		sorted.Sort(typeSorterComparison);
		string text = "Objects by type:";
		foreach (TypeSorter entry in sorted)
		{
			text += "\n" + entry.type.Name + "\t" + entry.count;
			int baseline;
			if (baselineDict != null)
			{
				baselineDict.TryGetValue(entry.type, out baseline);
				// The format gives signed differences, e.g. +3 or -2, and 0 when unchanged. Types
				// absent from the baseline count from 0.
				text += "\t" + (entry.count - baseline).ToString("+0;-0;0");
			}
		}
		Debug.Log(text);
		if (baselineDict == null)
		{
			// Only the first call sets the baseline; later calls compare with it.
			baselineDict = counts;
		}
	}
	public static void NameObjectsOfType(Type type)
	{
		List<UnityEngine.Object> objects = new List<UnityEngine.Object>(Resources.FindObjectsOfTypeAll(type));
		objects.Sort(objectComparison);
		string text = objects.Count + " " + type.Name + ":";
		foreach (UnityEngine.Object obj in objects)
		{
			text += "\n" + obj.name;
		}
		Debug.Log(text);
	}
	// Stores the names of the loaded objects of a type, or logs the ones not in that baseline and their memory.
	public static void DoMemoryOfType(Type type, bool storeBaseline)
	{
		if (baseLineInfo == null)
		{
			baseLineInfo = new Dictionary<Type, List<string>>();
		}
		List<UnityEngine.Object> objects = new List<UnityEngine.Object>(Resources.FindObjectsOfTypeAll(type));
		if (storeBaseline)
		{
			// Storing replaces any earlier baseline for the type.
			baseLineInfo[type] = objects.ConvertAll(obj => obj.name);
			return;
		}
		List<string> baseline;
		baseLineInfo.TryGetValue(type, out baseline);
		int count = 0;
		long total = 0;
		string text = "";
		foreach (UnityEngine.Object obj in objects)
		{
			// An object counts as old when any baseline object had its name, even a different
			// object. With no stored baseline, every object is listed.
			if (baseline == null || !baseline.Contains(obj.name))
			{
				// Sizes are the profiler's runtime memory sizes, in bytes.
				long size = UnityEngine.Profiling.Profiler.GetRuntimeMemorySize(obj);
				count++;
				total += size;
				text += "\n" + obj.name + "\t" + size;
			}
		}
		Debug.Log(type.Name + " new since baseline: " + count + " objects, " + total + " bytes" + text);
	}
}
