/*
 * ScriptableObject asset wrapping one StickerPurchaseData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// StickerPurchaseData

[System.Serializable]
public class StickerPurchaseDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public StickerPurchaseData data;
}
