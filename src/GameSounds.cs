/*
 * Inspector slots for one clip per game event, from barricade smashes and gate hits to run starts
 * and bronze, silver and gold run completions. PlayClip is static, so callers can pass any clip
 * without an instance.
 */
using UnityEngine;


public class GameSounds : MonoBehaviour
{	
	public AudioClip barricadeSmash;
	public AudioClip jumpLanded;
	public AudioClip outOfBoundsBonk;
	public AudioClip gateCashHit;
	public AudioClip gateMultiplierHit;
	public AudioClip gateScoreHit;
	public AudioClip gamePaused;
	public AudioClip gameUnPaused;
	public AudioClip goalComplete;
	public AudioClip quickComboHit;
	public AudioClip quickComboLost;
	public AudioClip respawn;
	public AudioClip runCompleteBronze;
	public AudioClip runCompleteSilver;
	public AudioClip runCompleteGold;
	public AudioClip runStart;
	public AudioClip trickButtonPressed;
	public AudioClip trickInputConfirmed;
	public AudioClip trickNailed;
	
	public static void PlayClip(AudioClip clip)
	{
		if (clip == null)
			return;
		AudioSource source = new GameObject("GameSound").AddComponent<AudioSource>();
		source.clip = clip;
		SoundManager.PlayAudioSource(source);
		SoundManager.KillBunny(source.gameObject, clip);
	}
}
