using UnityEngine;
using System;

// TuningData

[System.Serializable]
public class TuningDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public TuningData data;
}
