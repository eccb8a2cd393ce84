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
	
	// the live tuning value named by a TuningData field, e.g. "Price_ToUnlock" + a map's name
	public static object Value(string field)
	{
		return typeof(TuningData).GetField(field).GetValue(Live);
	}
}
