/*
 * Wraps one ChallengeData record in a ScriptableObject asset; ChallengeManager.Init builds one
 * challenge from each such asset.
 */
using UnityEngine;
using System;

// ChallengeData

[System.Serializable]
public class ChallengeDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public ChallengeData data;
}
