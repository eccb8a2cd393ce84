/*
 * Plays UI sounds for the MUI system: clips through this object's AudioSource, added when absent,
 * or named events through SoundEventManager. MUISystem sets the static instance when it is
 * enabled.
 */
using UnityEngine;

public class MUISounds : MonoBehaviour
{
	[HideInInspector]
	public AudioClip uiMouseOver;
	[HideInInspector]
	public AudioClip uiSelect;
	internal float uiMinDistance;
	internal float uiMaxDistance;
	private static MUISounds _instance;
	public static MUISounds instance
	{
		get
		{
			return _instance;
		}
		set
		{
			_instance = value;
		}
	}
	public void PlayUISound(AudioClip clip)
	{
		(GetComponent<AudioSource>() ?? gameObject.AddComponent<AudioSource>()).PlayOneShot(clip);
	}
	public void PlayUISoundEvent(string eventName)
	{
		SoundEventManager.Trigger(eventName, transform);
	}
}
