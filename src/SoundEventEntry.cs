/*
 * Holds a sound event with a heavy variant, a heavyThreshold of 90 by default, and a playback
 * priority.
 */
using System;

#pragma warning disable 219, 414
[Serializable]
public class SoundEventEntry : ManagedEntry
{
	[RequireType(typeof(SoundEvent))]
	public AssetManagerRef soundEvent;
	[RequireType(typeof(SoundEvent))]
	public AssetManagerRef soundEvent_Heavy;
	public int heavyThreshold = 90;
	
	public SoundEventPriority priority = SoundEventPriority.NORMAL;
}
#pragma warning restore 219, 414
