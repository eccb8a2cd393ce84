// Part of the engine stand-in: audio (AudioClip, AudioSource, AudioListener and the audio filters). No
// sound is made: a clip is a name and a length, and a playing source's time runs on as frames pass (in
// real time, times its pitch) until the clip's length, then it stops or loops.
using System;
using System.Linq;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }

		AudioClip() : this("", 0f) { }

		// A blank clip of the given name and length in seconds (the host's placeholder for audio art).
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
			channels = 1;
			frequency = 44100;
			samples = (int)(length * frequency);
		}

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip(name, (float)lengthSamples / frequency) { samples = lengthSamples, channels = channels, frequency = frequency };
		}
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public sealed class AudioSource : Behaviour
	{
		bool playing, paused;
		float[] oneShotsLeft = new float[0];

		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		public bool bypassEffects;
		public bool ignoreListenerPause;
		public float minDistance = 1f;
		public float maxDistance = 500f;

		// Seconds into the clip.
		public float time;

		public bool isPlaying { get { return (playing && !paused) || oneShotsLeft.Length > 0; } }

		public void Play()
		{
			playing = clip != null;
			paused = false;
			time = 0f;
		}
		public void Stop()
		{
			playing = paused = false;
			time = 0f;
			oneShotsLeft = new float[0];
		}
		public void Pause() { paused = playing; }
		public void UnPause() { paused = false; }

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null) oneShotsLeft = oneShotsLeft.Concat(new[] { clip.length }).ToArray();
		}

		// A new object with a source that plays the clip there and is destroyed when it ends.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Destroy(go, clip.length);
		}

		void OnEnable()
		{
			if (playOnAwake && clip != null) Play();
		}

		void OnDisable() { Stop(); }

		void Update()
		{
			if (AudioListener.pause && !ignoreListenerPause) return;
			float step = Time.unscaledDeltaTime * Math.Abs(pitch);
			oneShotsLeft = oneShotsLeft.Select(t => t - step).Where(t => t > 0f).ToArray();
			if (!playing || paused || clip == null) return;
			time += step;
			if (time < clip.length) return;
			if (loop && clip.length > 0f) time %= clip.length;
			else Stop();
		}
	}

	public sealed class AudioLowPassFilter : Behaviour
	{
		public float cutoffFrequency = 5000f;
		public float lowpassResonanceQ = 1f;
	}

	public sealed class AudioHighPassFilter : Behaviour
	{
		public float cutoffFrequency = 5000f;
		public float highpassResonanceQ = 1f;
	}

	public enum AudioReverbPreset { Off, Generic, PaddedCell, Room, Bathroom, Livingroom, Stoneroom, Auditorium, Concerthall, Cave, Arena, Hangar, CarpetedHallway, Hallway, StoneCorridor, Alley, Forest, City, Mountains, Quarry, Plain, ParkingLot, SewerPipe, Underwater, Drugged, Dizzy, Psychotic, User }

	public sealed class AudioReverbFilter : Behaviour
	{
		public AudioReverbPreset reverbPreset = AudioReverbPreset.User;
	}

	public sealed class AudioEchoFilter : Behaviour
	{
		public float delay = 500f;
		public float decayRatio = 0.5f;
		public float wetMix = 1f;
		public float dryMix = 1f;
	}
}
