/*
 * ScriptableObject asset wrapping one ProgressionData; the debug menu finds these by name and by
 * type.
 */
using UnityEngine;
using System;

// ProgressionData

[System.Serializable]
public class ProgressionDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public ProgressionData data;
}
