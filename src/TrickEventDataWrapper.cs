/*
 * ScriptableObject asset wrapping one TrickEventData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// TrickEventData

[System.Serializable]
public class TrickEventDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public TrickEventData data;
}
