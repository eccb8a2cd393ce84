/*
 * ScriptableObject asset wrapping one StickerEntryData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// StickerEntryData

[System.Serializable]
public class StickerEntryDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public StickerEntryData data;
}
