/*
 * ScriptableObject asset wrapping one PurchasableCountEntryData, plus a path hidden from the
 * Inspector.
 */
using UnityEngine;
using System;

// PurchasableCountEntryData

[System.Serializable]
public class PurchasableCountEntryDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public PurchasableCountEntryData data;
}
