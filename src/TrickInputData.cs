/*
 * Serializable container for the TrickInput entries array.
 */
using System;
using UnityEngine;

#region Base Game Data Class

[System.Serializable]
public class TrickInputData
{
	public TrickInput[] entries;
}

#endregion
