/*
 * ScriptableObject asset wrapping one CharacterEntryData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// CharacterEntryData

[System.Serializable]
public class CharacterEntryDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public CharacterEntryData data;
}
