// Part of the engine stand-in: the legacy Animation component with its clips and states, AnimationClip
// and Animator. Nothing is posed; an Animation keeps its clips, and a playing state's time runs on as
// frames pass and the state stops at the clip's end (or loops, by its wrap mode).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Loop = 2, PingPong = 4, ClampForever = 8 }

	public sealed class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public bool enabled;
		public float weight;
		public float speed = 1f;
		public float time;
		public WrapMode wrapMode;

		public float length { get { return clip == null ? 0f : clip.length; } }
		public float normalizedTime { get { return length == 0f ? 0f : time / length; } set { time = value * length; } }

		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();

		// A copy made by Instantiate gets its own states.
		internal override Object CloneMembers()
		{
			var copy = (Animation)base.CloneMembers();
			copy.states = states.Select(s => s.Copy()).ToList();
			return copy;
		}

		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }

		public bool isPlaying { get { return states.Any(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			states.Add(new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode });
		}
		public void RemoveClip(string clipName) { states.RemoveAll(s => s.name == clipName); }
		public int GetClipCount() { return states.Count; }

		// Plays the default clip, or the named state, from its start; the other states stop.
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string animation)
		{
			if (this[animation] == null && clip != null && clip.name == animation) AddClip(clip, animation);
			AnimationState played = this[animation];
			if (played == null) return false;
			foreach (AnimationState s in states) s.enabled = false;
			played.enabled = true;
			played.weight = 1f;
			played.time = 0f;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states) { s.enabled = false; s.time = 0f; }
		}

		void Start()
		{
			if (playAutomatically) Play();
		}

		void Update()
		{
			foreach (AnimationState s in states.Where(s => s.enabled).ToList())
			{
				s.time += Time.deltaTime * s.speed;
				WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.length <= 0f || s.time < s.length) continue;
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong) s.time %= s.length;
				else if (mode == WrapMode.ClampForever) s.time = s.length;
				else { s.enabled = false; s.time = 0f; }
			}
		}
	}

	// The state machine is not run: it holds the parameters that scripts set and read.
	public sealed class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();

		// A copy made by Instantiate gets its own parameters.
		internal override Object CloneMembers()
		{
			var copy = (Animator)base.CloneMembers();
			copy.parameters = new Dictionary<string, object>(parameters);
			return copy;
		}

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0f; }
	}
}
