/*
 * Checks the game's sound-effect helpers. The effects volume must reach both clips played from
 * code and sources that play on enable. A pooled one-shot must hand its place back to its prefab
 * when its kill time passes. A particle one-shot must pick its cue, pitch and volume inside the
 * given ranges. Each test starts from World.Fresh and drives time with Engine.Step or Engine.Run.
 */
using UnityEngine;
using Xunit;

public class AudioEffectsTests
{
	// E2: the effects slider sets the volume that game sounds and play-on-enable sources play at.
	[Fact]
	public void SoundsPlayAtTheEffectsVolume()
	{
		World.Fresh();
		AudioClip thud = Resources.Load<AudioClip>("Audio/Thud");
		// Half the slider is expected to give 0.125 at both sources below. The shared instance is
		// set back to 1 at the end, so later tests start at full volume.
		AudioInterface.mInstance.mSoundPercent = 0.5f;
		AudioInterface.mInstance.UpdateSFXVolume();
		GameSounds.PlayClip(thud);
		AudioSource played = Object.FindObjectOfType<AudioSource>();
		GameObject onEnable = new GameObject("OnEnable");
		// The object is disabled before the component and clip are added, so the SetActive(true)
		// below is the enable that starts playback with the clip in place.
		onEnable.SetActive(false);
		onEnable.AddComponent<AudioSourcePlayOnEnable>().GetComponent<AudioSource>().clip = thud;
		onEnable.SetActive(true);
		Xunit.Assert.True(played.isPlaying);
		Xunit.Assert.Equal(0.125f, played.volume);
		Xunit.Assert.Equal(0.125f, onEnable.GetComponent<AudioSource>().volume);
		// After 31 steps the played source is expected to be destroyed, and a destroyed Unity
		// object converts to false.
		Engine.Run(31);
		Xunit.Assert.False(played);
		// 3 is above the cap, so re-enabling must give MAX_SFX_VOLUME rather than 3.
		SoundManager.SetSFXVolume(3f);
		onEnable.SetActive(false);
		onEnable.SetActive(true);
		Xunit.Assert.Equal(SoundManager.MAX_SFX_VOLUME, onEnable.GetComponent<AudioSource>().volume);
		AudioInterface.mInstance.mSoundPercent = 1f;
	}

	[Fact]
	public void PooledOneShotGoesBackToItsPrefabAtKillTime()
	{
		World.Fresh();
		Transform pool = new GameObject("Pool").transform;
		Transform prefab = new GameObject("Prefab").transform;
		GameObject shot = new GameObject("Shot");
		shot.transform.SetParent(pool);
		shot.transform.position = new Vector3(4, 0, 0);
		PooledAudioOneShot oneShot = shot.AddComponent<PooledAudioOneShot>();
		oneShot.killTime = 0.5f;
		oneShot.SetPrefabOverride(prefab);
		// If a step is 1/60 s, as the realDeltaTime test expects, killTime 0.5 falls at step 30.
		// So 29 steps leave the shot active, and two more pass the kill time.
		Engine.Run(29);
		Xunit.Assert.True(shot.activeSelf);
		Engine.Run(2);
		Xunit.Assert.False(shot.activeSelf);
		// At kill time the prefab override takes the shot's parent and world position, here the
		// pool and (4,0,0).
		Xunit.Assert.Same(pool, prefab.parent);
		Xunit.Assert.Equal(new Vector3(4, 0, 0), prefab.position);
	}

	[Fact]
	public void ParticleOneShotPlaysARandomCueInItsRanges()
	{
		World.Fresh();
		GameObject fx = new GameObject("Fx");
		fx.SetActive(false);
		ParticleSystemOneShotOnActive oneShot = fx.AddComponent<ParticleSystemOneShotOnActive>();
		oneShot.soundCue = new[] { Resources.Load<AudioClip>("Audio/Click"), Resources.Load<AudioClip>("Audio/Thud") };
		oneShot.minPitch = 0.5f;
		oneShot.maxPitch = 0.6f;
		oneShot.minVolume = 0.2f;
		oneShot.maxVolume = 0.3f;
		fx.SetActive(true);
		// One step is taken before the AudioSource is read; it must then be playing, with pitch
		// and volume drawn inside the set ranges.
		Engine.Step();
		AudioSource source = fx.GetComponent<AudioSource>();
		Xunit.Assert.True(source.isPlaying);
		Xunit.Assert.InRange(source.pitch, 0.5f, 0.6f);
		Xunit.Assert.InRange(source.volume, 0.2f, 0.3f);
	}
}
