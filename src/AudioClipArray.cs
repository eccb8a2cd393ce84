/*
 * Inspector component holding an AudioClip array with a string array beside it, both filled by
 * drag and drop.
 */
using UnityEngine;

[AddComponentMenu("Audio/AudioClip Array")]

// Sets up a standard array of audio clips that can be easily accessed through the editor (drag/drop)
public class AudioClipArray : MonoBehaviour
{
	// Default sound cue will be the numbers from 0-9 and a-f
	public AudioClip[]	soundCue;
	public string[]		soundCueStrings;
}
