/*
 * Music component that plays through a required AudioSource and tracks playback with a current and
 * a next MusicManagerState plus a pause flag. Playlists are looked up by name in a dictionary,
 * with an active playlist and clip and a queued next pair. Static Play, Stop and Pause methods
 * stand beside private _Play, _Stop and _Pause instance counterparts. stateTimer and
 * stateStartingVolume measure progress through a timed state such as a fade.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Unity adds an AudioSource when this component is added and will not remove it while this
/// component remains, so one is always on the same object for audioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MusicManager : Saveable
{
	public float fadeTime; // how long to fade in or out

	/// <summary>
	/// Allow an overall override for the duration of the fades.
	/// Used for high priority music.
	/// </summary>
	private float overrideFadeTime;

	/// <summary>
	/// Static, so the cap is shared by every MusicManager; it stays 0 until MaxVolume is assigned.
	/// </summary>
	private static float _maxVolume = 0;

	/// <summary>
	/// Maxium allowed volume for the music manager.
	/// </summary>
	public static float MaxVolume
	{
		set { _maxVolume = value; }
	}

	/// <summary>
	/// All playlists that the MusicManager knows about.
	/// </summary>
	private Dictionary<string, MusicPlaylistEntry> playlists;

	private MusicPlaylistEntry activePlaylist;
	private MusicPlaylistClip activePlaylistClip;

	/// <summary>
	/// The queued playlist and clip are kept apart from the active pair, so one can play while the
	/// other waits.
	/// </summary>
	private MusicPlaylistEntry nextPlaylist;
    private MusicPlaylistClip nextPlaylistClip;

	private AudioSource audioSource;					// main audio source used to play the clips

	private float stateStartingVolume; // used to track how far towards the complete timer we have progressed this state
	private float stateTimer; // when to stop this state

    #region State information

    /// <summary>
    /// Both the current and the next state start DORMANT, and isPaused starts false.
    /// </summary>
    private MusicManagerState state = MusicManagerState.DORMANT;
    private MusicManagerState nextState = MusicManagerState.DORMANT;
    private bool isPaused = false;

	#endregion

	#region Static methods
	public static void Play(string name)
	{
	}
	
	public static void Play(string name, float fadeInTime)
	{
	}

	public static void Stop(float fadeOutTime)
	{
	}
	
	public static void Pause(bool pause)
	{
	}
	#endregion
	
	/// <summary>
	/// Load the prefs and stuff
	/// </summary>
	public override void Init()
	{
	}
	
	// * ------------------- INITIALIZATION ----------------------
	// *        -- Create and load playlists
	// *        -- Load state from save
	// *        -- Set state back up
	// *        

	// * 
	// ------------------- STATES ----------------------
	// * 
	// *        Similar to animations, each state has an Enter, Update, and Exit
	// *        for maintaining the state.

	#region State Behaviors - the meat and potatos of playing music

	private void EnterState()
	{
	}

	private void ExitState()
	{
	}

	/// <summary>
    /// Update this instance.
    /// Center of the universe.
	/// </summary>
	public void Update()
	{
	}

    #endregion
	
	private void _Stop(float fadeOutTime)
	{
	}
	
	private void _Pause(bool pause)
	{
	}
	
	private void _Play(string playlistName, float fadeInTime)
	{
	}
	
	private void PlayPlaylist(MusicPlaylistEntry playlist)
	{
	}
	
	private void PlayPlaylist(MusicPlaylistEntry playlist, float fadeInTime)
	{
	}
}
