/*
 * Sound-effect component with a one-shot prefab, static default rolloff distances, fields for
 * spacing voice clips, and a static AudioClipData that describes one clip's playback settings. Its
 * static methods set the SFX volume and wrap playing an AudioSource or a one-shot clip.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class SoundManager : MonoBehaviour
{
    public const float MAX_SFX_VOLUME = 0.25f;    // Although this supports a volume up to 1, we're going to use 25% because we're cool like that.

    public Transform OneShotPrefab;

	/// <summary>
	/// Static and starting at 0, so every instance reads the same defaults until they are assigned.
	/// </summary>
	internal static float defaultRolloffMinDistance = 0;
	internal static float defaultRolloffMaxDistance = 0;
	
	/// <summary>
	/// Per-instance voice settings: canPlayVoice starts true, voiceTimer starts at 0 and
	/// minVoiceTimeBetweenBails starts at 0.1.
	/// </summary>
	internal bool canPlayVoice = true;
	internal float voiceTimer = 0;
	internal float minVoiceTimeBetweenBails = .1f;

    /// <summary>
    /// Groups one clip's playback settings: volume, pitch, pan, priority, rolloff distances,
    /// low-pass cutoff, effect bypass and a master transform.
    /// </summary>
    public class AudioClipData
    {
        public AudioClip clip;
		public float volume;
		public float pitch;
		public float pan;
		public int priority;
		public float minDistance;
		public float maxDistance;
		public float cutoffFreq;
		public bool bypassFx;
		public Transform master;
		
		public Transform poolObjectOverride;	// for use with the audio pool, make sure this object comes from the pool

		public void Reset()
		{
			volume = 1f;
			pitch = 1f;
			pan = 0f;
			priority = 128;
			minDistance = defaultRolloffMinDistance;
			maxDistance = defaultRolloffMaxDistance;
			cutoffFreq = 22000f;
			bypassFx = false;
			master = null;
			poolObjectOverride = null;
		}
	}
	
	/// <summary>
	/// The data used by the SoundManager instance.
	/// </summary>
	public static AudioClipData data;

	/// <summary>
	/// The effects volume that the wrappers play at: the player's setting times MAX_SFX_VOLUME.
	/// </summary>
	private static float sfxVolume = MAX_SFX_VOLUME;

    private void Awake()
    {
        data = new AudioClipData();
        data.Reset();
    }

	/// <summary>
	/// Sets the SFX volume.
	/// </summary>
	/// <param name="pct">Pct.</param>
    public static void SetSFXVolume( float pct )
    {
        sfxVolume = Mathf.Clamp01(pct) * MAX_SFX_VOLUME;
    }

    private void Update()
    {
        if (!canPlayVoice)
        {
            voiceTimer += Time.deltaTime;
            if (voiceTimer >= minVoiceTimeBetweenBails)
            {
                voiceTimer = 0;
                canPlayVoice = true;
            }
        }
	}

	public static void KillBunny(GameObject bunny, AudioClip clip)
	{
		Destroy(bunny, clip.length);
	}

	#region AudioSource wrappers
	
	public static void PlayAudioSource(AudioSource src)
	{
		src.volume = sfxVolume;
		src.Play();
	}
	
	public static void PlayAudioSourceOneShot(AudioSource src, AudioClip clip)
	{
		src.PlayOneShot(clip, sfxVolume);
	}	
	#endregion
}
