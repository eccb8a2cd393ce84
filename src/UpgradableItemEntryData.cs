/*
 * Serializable container for the UpgradableItemEntry entries array.
 */
using System;
using UnityEngine;

#region Base Game Data Class

[System.Serializable]
public class UpgradableItemEntryData
{
	public UpgradableItemEntry[] entries;
}

#endregion
