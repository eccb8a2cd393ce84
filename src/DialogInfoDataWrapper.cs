/*
 * ScriptableObject asset wrapping one DialogInfoData, plus a path hidden from the Inspector.
 */
using UnityEngine;
using System;

// DialogInfoData

[System.Serializable]
public class DialogInfoDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	
	public DialogInfoData data;
}
