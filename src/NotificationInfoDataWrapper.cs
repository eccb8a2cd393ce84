/*
 * ScriptableObject asset wrapping one NotificationInfoData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// NotificationInfoData

[System.Serializable]
public class NotificationInfoDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public NotificationInfoData data;
}
