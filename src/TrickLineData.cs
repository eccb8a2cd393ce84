/*
 * Serializable container for the TrickLine entries array.
 */
using System;
using UnityEngine;

#region Base Game Data Class

[System.Serializable]
public class TrickLineData
{
	public TrickLine[] entries;
}

#endregion
