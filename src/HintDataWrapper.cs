/*
 * ScriptableObject asset wrapping one HintData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// HintData

[System.Serializable]
public class HintDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public HintData data;
}
