using UnityEngine;
using System;

// TuningData

[System.Serializable]
public class TuningDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public TuningData data;
	
	// the game's live tuning values (Resources/TuningData)
	public static TuningData Live
	{
		get { return Resources.Load<TuningDataWrapper>("TuningData").data; }
	}
}
