/*
 * ScriptableObject asset wrapping one UpgradableItemEntryData, plus a path hidden from the
 * Inspector.
 */
using UnityEngine;
using System;

// UpgradableItemEntryData

[System.Serializable]
public class UpgradableItemEntryDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public UpgradableItemEntryData data;
}
