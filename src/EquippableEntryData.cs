/*
 * Serializable list of equippable entries.
 */
using System;

#pragma warning disable 219, 414
[Serializable]
public class EquippableEntryData
{
	public EquippableEntry[] entries;
}
#pragma warning restore 219, 414
