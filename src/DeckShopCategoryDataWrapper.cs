/*
 * ScriptableObject asset wrapping one DeckShopCategoryData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// DeckShopCategoryData

[System.Serializable]
public class DeckShopCategoryDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public DeckShopCategoryData data;
}
