/*
 * A sound event of type SFX, MUSIC or UI, built from sub-events. Each sub-event has its own
 * volume, delay, pitch, filter flags, distance override, random ranges, clips, per-clip volumes,
 * an optional effect prefab and a follow-camera flag. Looping and a length override apply to the
 * whole event. _previewEvent holds a SoundEventManager.ActiveSoundEvent next to the Preview and
 * StopPreview pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class SoundEvent : MonoBehaviour
{
	public enum Type
	{
		SFX,
		MUSIC,
		UI,
	}
	
	[Serializable]
	public class SubEvent
	{
		public float volume = 1.0f;
		public float delay = 0.0f;
		public float pitch = 1.0f;
		
		public bool useLowPass;
		public bool useReverb;
		public bool useHighPass;
		public bool useEcho;
		public bool overrideDistance;
		public float minDistance = 1.0f;
		public float maxDistance = 100.0f;
		public bool randomizePitch;
 		/// <summary>
 		/// The default random ranges are 0.8 to 1.2 for pitch and 0.2 to 0.8 for volume.
 		/// </summary>
 		public float minPitch = 0.8f;
		public float maxPitch = 1.2f;
		public bool randomizeVolume;
		public float minVol = 0.2f;
		public float maxVol = 0.8f;
		/// <summary>
		/// sounds starts with one null slot while soundVolumes starts with none, so the two lists
		/// begin at different lengths.
		/// </summary>
		public AudioClip[] sounds = new AudioClip[1];
		public List<float> soundVolumes = new List<float>();
		public Transform FXprefab = null;
		public bool followCamera = false;
		/// <summary>
		/// Cumulative pick threshold: a random pick plays the first sub-event whose randChance exceeds a random 0..1 value.
		/// </summary>
		public float randChance = 1.0f;

		/// <summary>
		/// One of sounds, picked at random.
		/// </summary>
		public AudioClip clip
		{
			get { return sounds[UnityEngine.Random.Range(0, sounds.Length)]; }
		}
	}

	public List<SubEvent> subEvents;
	public Type type;
	public bool looping = false;
	public bool overrideLength = false;
	public float length = 0f;
	
	private SoundEventManager.ActiveSoundEvent _previewEvent;
	
	public void Preview()
	{
	}
	
	public void StopPreview()
	{
	}
	
	private void EditorUpdate()
	{
	}
	
	public void AddSubEvent()
	{
	}

	public void RemoveSubEvent(SubEvent subEvent)
	{
	}
	
	public void AddClip(SubEvent subEvent)
	{
	}
	
	public void RemoveClip(SubEvent subEvent, int index)
	{
	}
		
	public void SetToDefaultType(Type newType)
	{
	}
}
