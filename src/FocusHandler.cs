/*
 * Component that Unity notifies through OnApplicationFocus when the app gains or loses focus. It
 * holds a static instance field, a focused flag that starts true, and a switch, on by default, for
 * muting the audio listener.
 */
using UnityEngine;

/// <summary>
/// Class for when apps lose focus on Unity3D.  Currently this doesn't work on Android for some reason.
/// </summary>
public class FocusHandler : MonoBehaviour 
{
	public bool muteAudioListener = true;

	private static FocusHandler instance;
	
	private bool _focused = true;   // privately set

	private void Awake()
	{
		instance = this;
	}

	private void OnApplicationFocus(bool focus)
	{
		_focused = focus;
		if (muteAudioListener)
			AudioListener.pause = !focus;
	}
}
