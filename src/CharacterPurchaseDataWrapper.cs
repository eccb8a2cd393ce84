/*
 * ScriptableObject asset wrapping one CharacterPurchaseData, plus a path hidden from the
 * Inspector.
 */
using UnityEngine;
using System;

// CharacterPurchaseData

[System.Serializable]
public class CharacterPurchaseDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public CharacterPurchaseData data;
}
