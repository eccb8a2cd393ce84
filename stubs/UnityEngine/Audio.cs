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

		AudioClip() : this("", 0f) { }

		// A blank clip of the given name and length in seconds (the host's placeholder for audio art).
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public sealed class AudioListener : Behaviour
	{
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

	public sealed class AudioLowPassFilter : Behaviour { }

	public sealed class AudioHighPassFilter : Behaviour { }

	public sealed class AudioReverbFilter : Behaviour { }

	public sealed class AudioEchoFilter : Behaviour { }
}
