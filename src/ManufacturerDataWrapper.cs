/*
 * ScriptableObject asset wrapping one ManufacturerData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// ManufacturerData

[System.Serializable]
public class ManufacturerDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public ManufacturerData data;
}
