/*
 * Defines an unlock rule; either flag makes MapEntry.IsUnlocked treat it as met.
 */
using System;

#pragma warning disable 219, 414
[Serializable]
public class ProgressionEntry : ManagedEntry
{
	public bool completeByDefault = false;
	public bool debug_complete = false;
}
#pragma warning restore 219, 414
