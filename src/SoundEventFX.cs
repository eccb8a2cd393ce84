/*
 * Holds high-pass, low-pass, reverb and echo filter references; Init takes the sub-event that
 * carries the matching four filter flags.
 */
using UnityEngine;


public class SoundEventFX : MonoBehaviour
{
	private AudioHighPassFilter highpass;
	private AudioLowPassFilter lopass;
	private AudioReverbFilter reverb;
	private AudioEchoFilter echo;
	
	public void Init(SoundEvent.SubEvent subevent)
	{
	}
}
