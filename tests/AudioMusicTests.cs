/*
 * Exercises MusicManager playback through StartMusic, which builds a fresh world, sets the fade
 * time, calls Init and returns the AudioSource the manager plays through. The tests step frames
 * and read that source's clip, volume, time and playing state. From these they check fades,
 * playlist switching, pause, stop and shuffle order.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AudioMusicTests
{
	static AudioSource StartMusic(float fadeTime)
	{
		World.Fresh();
		MusicManager music = new GameObject("Music").AddComponent<MusicManager>();
		// fadeTime is set before Init, so the opening fade uses the given length.
		music.fadeTime = fadeTime;
		music.Init();
		return music.GetComponent<AudioSource>();
	}

	// E3: the default playlist fades in; Play swaps playlists through a fade; Pause and Stop.
	[Fact]
	public void DefaultPlaylistThenSwitchPauseAndStop()
	{
		AudioSource source = StartMusic(0.25f);
		// 25 steps outlast the 0.25 s fade-in, so the volume has reached its full 1.
		Engine.Run(25);
		Xunit.Assert.Equal("MenuTheme", source.clip.name);
		Xunit.Assert.Equal(1f, source.volume);
		MusicManager.Play("Game");
		Engine.Run(40);
		Xunit.Assert.StartsWith("Song", source.clip.name);
		Xunit.Assert.Equal(1f, source.volume);
		MusicManager.Pause(true);
		Engine.Run(5);
		Xunit.Assert.False(source.isPlaying);
		MusicManager.Pause(false);
		Xunit.Assert.True(source.isPlaying);
		MusicManager.Stop(0.25f);
		Engine.Run(20);
		Xunit.Assert.False(source.isPlaying);
		Xunit.Assert.Equal(0f, source.volume);
	}

	// Fades ramp between silence and MaxVolume; the active or an unknown playlist changes nothing.
	[Fact]
	public void FadesRampToMaxVolumeAndBack()
	{
		// Init reads the music slider as 0.8. That stays the fade ceiling even after the slider is
		// set back to 1 below.
		AudioInterface.mInstance.mMusicPercent = 0.8f;
		AudioSource source = StartMusic(0.5f);
		AudioInterface.mInstance.mMusicPercent = 1f;
		Engine.Run(16);
		// 16 steps land about halfway through the 0.5 s fade, so the volume lies between 0.3 and
		// 0.5.
		Xunit.Assert.InRange(source.volume, 0.3f, 0.5f);
		Engine.Run(20);
		Xunit.Assert.Equal(0.8f, source.volume);
		MusicManager.Play("Menu");
		// Neither the playlist already playing nor an unknown name may start a fade, so the volume
		// holds at 0.8.
		MusicManager.Play("Nope");
		Engine.Run(5);
		Xunit.Assert.Equal(0.8f, source.volume);
		MusicManager.Stop(0.5f);
		Engine.Run(16);
		Xunit.Assert.InRange(source.volume, 0.3f, 0.5f);
		Xunit.Assert.True(source.isPlaying);
		Engine.Run(20);
		Xunit.Assert.False(source.isPlaying);
	}

	[Fact]
	public void ShuffledPlaylistPlaysEachClipOnceARound()
	{
		AudioSource source = StartMusic(0f);
		MusicManager.Play("Game");
		List<string> played = new List<string>();
		float lastTime = float.MaxValue;
		for (int frame = 0; frame < 250; frame++)
		{
			Engine.Step();
			// A drop in source.time marks a new clip starting. lastTime starts at MaxValue so the
			// first frame counts, and only Song clips are recorded.
			if (source.time < lastTime && source.clip.name.StartsWith("Song"))
				played.Add(source.clip.name);
			lastTime = source.time;
		}
		Xunit.Assert.True(played.Count >= 3);
		// The first three starts must be three different songs, so no clip repeats within a round.
		Xunit.Assert.Equal(3, new HashSet<string>(played.GetRange(0, 3)).Count);
	}
}
