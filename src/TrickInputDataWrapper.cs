/*
 * ScriptableObject asset wrapping one TrickInputData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// TrickInputData

[System.Serializable]
public class TrickInputDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public TrickInputData data;
}
