/*
 * Serializable list of character purchase rows, each holding a set of characters.
 */
using System;
#pragma warning disable 219, 414

[Serializable]
public class CharacterPurchaseData
{
	public CharacterPurchaseEntry[] entries;
}
