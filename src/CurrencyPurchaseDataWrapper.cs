/*
 * ScriptableObject asset wrapping one CurrencyPurchaseData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// CurrencyPurchaseData

[System.Serializable]
public class CurrencyPurchaseDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public CurrencyPurchaseData data;
}
