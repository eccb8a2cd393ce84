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
		set
		{
		}
	}
	public void PlayUISound(AudioClip clip)
	{
	}
	public void PlayUISoundEvent(string eventName)
	{
	}
}
