/*
 * ScriptableObject asset wrapping one EquippableEntryData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// EquippableEntryData

[System.Serializable]
public class EquippableEntryDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public EquippableEntryData data;
}
