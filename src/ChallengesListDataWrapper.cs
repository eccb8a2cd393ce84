/*
 * ScriptableObject asset wrapping one ChallengesListData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// ChallengesListData

[System.Serializable]
public class ChallengesListDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public ChallengesListData data;
}
