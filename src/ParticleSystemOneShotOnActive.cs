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
	}
	
	private void OnDisable()
	{
	}	
	
	private void Start()
	{	
	}
	
	private void Update()
    {
       
    }
	#endregion	
}
