/*
 * One timed input within a trick line. It holds start and end times, a hold time (default 1), the
 * TrickInput it uses, a localized callout, world and marker locations, per-difficulty flags and
 * medium/hard group data.
 */
using UnityEngine;

[System.Serializable]
public class TrickLineInputData : ManagedEntry
{
	public float time;
	public float endTime;
	public float holdMovementTime = 1.0f;
	
	[RequireType( typeof( TrickInput ) )]
	public ManagedEntryRef input;
	
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef trickCallout;
	
	[DefaultNameField]
	public string worldLocation;
	
	public string markerLocation;
	
	public string endworldLocation;
	
	public bool randomLocation;

	public bool is_easy;
	public bool is_medium;
	public bool is_hard;
	public float locationX;
	public float locationY;
	
	public int med_group;
	public int med_length;
	public int hard_group;
	public int hard_length;

	/// <summary>
	/// Unity does not serialize internal fields, so trickInput and dir are never stored with the
	/// asset.
	/// </summary>
	internal TrickInput trickInput;
	internal TrickInputDirection dir;
}
