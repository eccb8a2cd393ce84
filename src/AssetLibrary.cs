using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene's asset library: its settings data, lookups by name into the asset registry, and the
/// assets it has handed out.
/// </summary>
public class AssetLibrary : MonoBehaviour
{
	public static AssetLibrary instance;
	public static List<UnityEngine.Object> assets = new List<UnityEngine.Object>();

	public AssetLibraryData data;

	void Awake()
	{
		instance = this;
	}

	public static object FindObjectWithName(Type type, string objectName)
	{
		foreach (UnityEngine.Object o in AssetManager.Instance().FindObjectsOfType(type))
		{
			if (o.name == objectName)
			{
				if (!assets.Contains(o))
				{
					assets.Add(o);
				}
				return o;
			}
		}
		return null;
	}
}
