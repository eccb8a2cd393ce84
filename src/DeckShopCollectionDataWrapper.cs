/*
 * ScriptableObject asset wrapping one DeckShopCollectionData, plus a path hidden from the
 * Inspector.
 */
using UnityEngine;
using System;

// DeckShopCollectionData

[System.Serializable]
public class DeckShopCollectionDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public DeckShopCollectionData data;
}
