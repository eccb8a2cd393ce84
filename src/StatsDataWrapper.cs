/*
 * ScriptableObject asset wrapping one StatsData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// StatsData

[System.Serializable]
public class StatsDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public StatsData data;
}
