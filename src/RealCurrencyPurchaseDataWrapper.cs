/*
 * ScriptableObject asset wrapping one RealCurrencyPurchaseData, plus a path hidden from the
 * Inspector.
 */
using UnityEngine;
using System;

// RealCurrencyPurchaseData

[System.Serializable]
public class RealCurrencyPurchaseDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public RealCurrencyPurchaseData data;
}
