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
	private static MusicManager instance;	// the one that Init ran on; the static methods drive it

	public static void Play(string name)
	{
		Play(name, instance.fadeTime);
	}
	
	public static void Play(string name, float fadeInTime)
	{
		instance._Play(name, fadeInTime);
	}

	public static void Stop(float fadeOutTime)
	{
		instance._Stop(fadeOutTime);
	}
	
	public static void Pause(bool pause)
	{
		instance._Pause(pause);
	}
	#endregion
	
	/// <summary>
	/// Load the prefs and stuff
	/// </summary>
	public override void Init()
	{
		instance = this;
		audioSource = GetComponent<AudioSource>();
		MaxVolume = AudioInterface.mInstance.mMusicPercent;
		playlists = new Dictionary<string, MusicPlaylistEntry>();
		foreach (MusicPlaylistEntry playlist in JsonManager.GetData<MusicPlaylistDataWrapper>("MusicPlaylistData").data.entries)
		{
			playlists[playlist.displayName] = playlist;
			if (playlist.isDefault)
				nextPlaylist = playlist;
		}
		if (nextPlaylist != null)
			PlayPlaylist(nextPlaylist, fadeTime);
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
		stateTimer = FadeDuration;
		stateStartingVolume = audioSource.volume;
		if (state == MusicManagerState.DORMANT && nextPlaylist != null)
			PlayPlaylist(nextPlaylist);
	}

	private void ExitState()
	{
		if (state == MusicManagerState.FADE_OUT)
		{
			audioSource.Stop();
			activePlaylist = null;
		}
	}

	// the length of a fade: the override when one is set
	private float FadeDuration
	{
		get { return overrideFadeTime > 0 ? overrideFadeTime : fadeTime; }
	}

	/// <summary>
    /// Update this instance.
    /// Center of the universe.
	/// </summary>
	public void Update()
	{
		if (isPaused)
			return;
		if (nextState != state)
		{
			ExitState();
			state = nextState;
			EnterState();
		}
		stateTimer -= Time.deltaTime;
		float left = FadeDuration > 0 ? stateTimer / FadeDuration : 0;	// the part of the fade still to go
		switch (state)
		{
		case MusicManagerState.FADE_IN:
			audioSource.volume = Mathf.Lerp(_maxVolume, stateStartingVolume, left);
			if (stateTimer <= 0)
				nextState = MusicManagerState.PLAYING;
			break;
		case MusicManagerState.PLAYING:
			audioSource.volume = _maxVolume;
			if (!audioSource.isPlaying)
				PlayPlaylist(activePlaylist);
			break;
		case MusicManagerState.FADE_OUT:
			audioSource.volume = Mathf.Lerp(0, stateStartingVolume, left);
			if (stateTimer <= 0)
				nextState = MusicManagerState.DORMANT;
			break;
		}
	}

    #endregion
	
	private void _Stop(float fadeOutTime)
	{
		nextPlaylist = null;
		overrideFadeTime = fadeOutTime;
		nextState = MusicManagerState.FADE_OUT;
	}
	
	private void _Pause(bool pause)
	{
		isPaused = pause;
		if (pause)
			audioSource.Pause();
		else
			audioSource.UnPause();
	}
	
	private void _Play(string playlistName, float fadeInTime)
	{
		MusicPlaylistEntry playlist;
		if (!playlists.TryGetValue(playlistName, out playlist))
		{
			Debug.LogWarning("MusicManager: no playlist named " + playlistName);
			return;
		}
		if (playlist == activePlaylist && state != MusicManagerState.FADE_OUT && nextState != MusicManagerState.FADE_OUT)
			return;
		nextPlaylist = playlist;
		overrideFadeTime = fadeInTime;
		if (state == MusicManagerState.DORMANT)
			PlayPlaylist(playlist, fadeInTime);
		else
			nextState = MusicManagerState.FADE_OUT;
	}
	
	private void PlayPlaylist(MusicPlaylistEntry playlist)
	{
		PlayPlaylist(playlist, overrideFadeTime);
	}
	
	// the next clip (shuffled: one not yet played in this round) faded in from silence
	private void PlayPlaylist(MusicPlaylistEntry playlist, float fadeInTime)
	{
		if (playlist.shuffle)
		{
			if (playlist.unplayedClips == null || playlist.unplayedClips.Count == 0)
				playlist.unplayedClips = new List<MusicPlaylistClip>(playlist.audioClips);
			activePlaylistClip = playlist.unplayedClips[Random.Range(0, playlist.unplayedClips.Count)];
			playlist.unplayedClips.Remove(activePlaylistClip);
		}
		else
			activePlaylistClip = playlist.audioClips[(System.Array.IndexOf(playlist.audioClips, activePlaylistClip) + 1) % playlist.audioClips.Length];
		activePlaylist = playlist;
		nextPlaylist = null;
		overrideFadeTime = fadeInTime;
		audioSource.clip = activePlaylistClip.audioClip.Get<AudioClip>();
		audioSource.loop = activePlaylistClip.loop;
		audioSource.volume = 0;
		audioSource.Play();
		nextState = MusicManagerState.FADE_IN;
	}
}
