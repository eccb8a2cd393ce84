/*
 * ScriptableObject asset wrapping one SoundEventData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// SoundEventData

[System.Serializable]
public class SoundEventDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public SoundEventData data;
}
