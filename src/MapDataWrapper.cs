/*
 * ScriptableObject asset wrapping one MapData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// MapData

[System.Serializable]
public class MapDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public MapData data;
}
