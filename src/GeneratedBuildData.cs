/*
 * A ScriptableObject asset that carries build data. The static instance property loads the asset
 * from Resources by name the first time it is read and caches it; it stays null if no such asset
 * exists.
 */
using UnityEngine;
using System;

[Serializable]
public class GeneratedBuildData : ScriptableObject 
{
	const string assetName = "GeneratedBuildData";
	const string path = "Assets/template/Resources/GeneratedBuildData.asset";
	
	public ManagedEntryRef build;
	public BuildMode type;
	public int svnRevision;
	public double oaDate;
	
	static GeneratedBuildData _instance;

	public static GeneratedBuildData instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = Resources.Load<GeneratedBuildData>(assetName);
			}
			return _instance;
		}
	}
}
