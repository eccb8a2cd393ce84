/*
 * Serializable list of sound event entries.
 */
using System;
#pragma warning disable 219, 414

[Serializable]
public class SoundEventData
{
	public SoundEventEntry[] entries;
}
