/*
 * Component with sound clips, pitch and volume ranges, and a playing flag, plus internal pitch and
 * mute values that other code in the assembly can set.
 */
using UnityEngine;

public class ParticleSystemOneShotOnActive : MonoBehaviour
{
	public AudioClip[] soundCue;
	
	public float minPitch;
	public float maxPitch;
	public float minVolume;
	public float maxVolume;

	// For dynamic updating externally
	internal float effectPitch;
	internal bool effectMute;

	private bool isPlaying;
	
	#region Core game functions
	
	private void OnEnable()
	{
		if (audio == null)
			return;
		effectPitch = Random.Range(minPitch, maxPitch);
		audio.clip = soundCue[Random.Range(0, soundCue.Length)];
		audio.pitch = effectPitch;
		audio.volume = Random.Range(minVolume, maxVolume);
		audio.Play();
		isPlaying = true;
	}
	
	private void OnDisable()
	{
		if (isPlaying)
			audio.Stop();
		isPlaying = false;
	}	
	
	private void Start()
	{	
		// the first OnEnable comes before Start, so a source added here plays at once
		if (audio == null)
		{
			gameObject.AddComponent<AudioSource>();
			OnEnable();
		}
	}
	
	private void Update()
    {
       if (isPlaying)
       {
           audio.pitch = effectPitch;
           audio.mute = effectMute;
           isPlaying = audio.isPlaying;
       }
    }
	#endregion	
}
