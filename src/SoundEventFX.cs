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
		highpass = gameObject.AddComponent<AudioHighPassFilter>();
		lopass = gameObject.AddComponent<AudioLowPassFilter>();
		reverb = gameObject.AddComponent<AudioReverbFilter>();
		echo = gameObject.AddComponent<AudioEchoFilter>();
		highpass.enabled = subevent.useHighPass;
		lopass.enabled = subevent.useLowPass;
		reverb.enabled = subevent.useReverb;
		echo.enabled = subevent.useEcho;
	}
}
