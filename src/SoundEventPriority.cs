/// <summary>
/// Priority of a sound event (SoundEventEntry.priority).
/// </summary>
public enum SoundEventPriority
{
	NORMAL
}
