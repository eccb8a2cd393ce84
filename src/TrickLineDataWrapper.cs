/*
 * ScriptableObject asset wrapping one TrickLineData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// TrickLineData

[System.Serializable]
public class TrickLineDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public TrickLineData data;
}
