/*
 * Component requiring an AudioSource on its object, with a hook that runs whenever it is enabled.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class AudioSourcePlayOnEnable : MonoBehaviour 
{
	private void OnEnable()
	{
		SoundManager.PlayAudioSource(GetComponent<AudioSource>());
	}
}
