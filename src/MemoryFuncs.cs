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
	private static Comparison<UnityEngine.Object> objectComparison;
	private static Comparison<TypeSorter> typeSorterComparison;
	private static void FinishProcessingStandardAsset(Type type, float assetTypeSize, List<AssetEntry> assetEntryList)
	{
	}
	private static void FinishProcessingMeshAsset(Type type, float assetTypeSize, List<AssetEntry> assetEntryList)
	{
	}
	private static void FinishProcessingTextureAsset(Type type, float assetTypeSize, List<AssetEntry> assetEntryList)
	{
	}
	private static void checkTypeOfAsset(AssetSizeDictionary dict, Type type)
	{
	}
	private static void MemoryCheck(AssetSizeDictionary dict)
	{
	}
	private static void MemoryCheckBuild(AssetSizeDictionary dict)
	{
	}
	public static void MemoryCheckCurrentPlaform()
	{
	}
	public static void MemoryCheckAndroid()
	{
	}
	public static void MemoryCheckIPhone()
	{
	}
	public static void MemoryCheckDesktop()
	{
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
	public static void PrintObjectMemoryStats()
	{
	}
	public static void NameObjectsOfType(Type type)
	{
	}
	public static void DoMemoryOfType(Type type, bool storeBaseline)
	{
	}
}
