/*
 * Serializable group of character entries under one name.
 */
using System;
#pragma warning disable 219, 414

[Serializable]
public class CharacterEntryData
{
	public string name;
	public CharacterEntry[] entries;
}
