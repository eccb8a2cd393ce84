/*
 * Tests SoundEventManager triggers and ActiveSoundEvent playback, finding live AudioSources
 * through Playing, which matches them by clip name. Sub and Event build sound events from clips
 * loaded under Audio/. Scrub advances an active event to a given time without the manager. The
 * checks cover parenting to a host, choice of variant by volume, sub-event selection with filters,
 * delays and lifetime, and scaling by the SFX volume.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AudioSoundEventTests
{
	static AudioSource[] Playing(string clip)
	{
		// Sources without a clip are skipped, so the name comparison never reads a null clip.
		return Object.FindObjectsOfType<AudioSource>().Where(s => s.clip != null && s.clip.name == clip).ToArray();
	}

	static SoundEvent.SubEvent Sub(string clip, float randChance, float delay = 0f)
	{
		return new SoundEvent.SubEvent { sounds = new[] { Resources.Load<AudioClip>("Audio/" + clip) }, randChance = randChance, delay = delay };
	}

	static SoundEvent Event(params SoundEvent.SubEvent[] subs)
	{
		SoundEvent ev = new GameObject("Event").AddComponent<SoundEvent>();
		ev.subEvents = new List<SoundEvent.SubEvent>(subs);
		return ev;
	}

	// E1: a named event plays its clip on the host, and Update stops it when the clip is done.
	[Fact]
	public void TriggerOnHostPlaysThenStops()
	{
		World.Fresh();
		new GameObject("Audio").AddComponent<SoundEventManager>();
		Transform host = new GameObject("Host").transform;
		host.position = new Vector3(1, 2, 3);
		SoundEventManager.Trigger(GlobalSounds.GENERIC_BUTTON, host);
		Engine.Step();
		AudioSource source = Playing("Click").Single();
		Xunit.Assert.True(source.isPlaying);
		Xunit.Assert.Same(host, source.transform.parent);
		Xunit.Assert.Equal(host.position, source.transform.position);
		// Ten steps are expected to outlast the Click clip, after which its source must be gone.
		Engine.Run(10);
		Xunit.Assert.Empty(Playing("Click"));
	}

	[Fact]
	public void HeavyVariantFromItsThresholdAtThePositionGiven()
	{
		World.Fresh();
		SoundEventManager manager = new GameObject("Audio").AddComponent<SoundEventManager>();
		// 0.89 must stay on the light variant, Thud, while 0.9 given through the queue must reach
		// the heavy one, Crash. The unknown event name must play nothing and not throw.
		SoundEventManager.Trigger(GlobalSounds.BOUNCE, new Vector3(5, 0, 0), 0.89f);
		manager.AddToQueue(GlobalSounds.BOUNCE, Vector3.zero, 0.9f);
		SoundEventManager.Trigger("NO_SUCH_EVENT", Vector3.zero);
		Engine.Step();
		AudioSource light = Playing("Thud").Single();
		Xunit.Assert.Equal(new Vector3(5, 0, 0), light.transform.position);
		// Precision 4 compares to four decimal places, allowing for float rounding in the volume.
		Xunit.Assert.Equal(0.89f, light.volume, 4);
		Xunit.Assert.Single(Playing("Crash"));
	}

	[Fact]
	public void OnlyTheChosenSubEventPlaysWithItsFilters()
	{
		World.Fresh();
		SoundEvent.SubEvent chosen = Sub("Thud", 1f);
		chosen.useLowPass = true;
		SoundEvent ev = Event(Sub("Click", 0f), chosen, Sub("Crash", 1f));
		// The events built with -1 and with 1 as last argument are each expected to play Thud
		// alone; Click has chance 0 and Crash must stay silent.
		new SoundEventManager.ActiveSoundEvent(ev, Vector3.zero, 1f, -1).Scrub(0f);
		new SoundEventManager.ActiveSoundEvent(ev, Vector3.zero, 1f, 1).Scrub(0f);
		Xunit.Assert.Equal(2, Playing("Thud").Length);
		Xunit.Assert.Empty(Playing("Click"));
		Xunit.Assert.Empty(Playing("Crash"));
		AudioSource source = Playing("Thud")[0];
		// The chosen sub-event's useLowPass turns the low-pass filter on and leaves the echo
		// filter off.
		Xunit.Assert.True(source.GetComponent<AudioLowPassFilter>().enabled);
		Xunit.Assert.False(source.GetComponent<AudioEchoFilter>().enabled);
	}

	// With no sub-event picked, all play, each after its delay; the event lasts until the longest ends.
	[Fact]
	public void EventLastsUntilItsLongestSubEventEnds()
	{
		World.Fresh();
		var active = new SoundEventManager.ActiveSoundEvent(Event(Sub("Crash", 0f), Sub("Click", 0f, 0.2f)), Vector3.zero, 1f, -1);
		// At 0.1 s the Click sub-event, delayed 0.2 s, has not started; scrubbing through 0.2 and
		// 0.3 starts it.
		active.Scrub(0.1f);
		Xunit.Assert.Empty(Playing("Click"));
		active.Scrub(0.2f);
		active.Scrub(0.3f);
		Engine.Step();
		Xunit.Assert.Single(Playing("Click"));
		Xunit.Assert.Single(Playing("Crash"));
		// At 0.5 s Crash's source is expected to be gone after one more step, while the event
		// itself is still being scrubbed.
		active.Scrub(0.5f);
		Engine.Step();
		Xunit.Assert.Empty(Playing("Crash"));
	}

	// Volumes keep the trigger's multiplier; slider clicks come at most every 0.35 s.
	[Fact]
	public void SfxVolumeScalesEventsAndSpacesSliderClicks()
	{
		World.Fresh();
		SoundEventManager manager = new GameObject("Audio").AddComponent<SoundEventManager>();
		// Bounce at 0.8 must play at 0.48 once the SFX volume is 0.6: the trigger's multiplier is
		// kept and scaled by the new volume.
		SoundEventManager.Trigger(GlobalSounds.BOUNCE, Vector3.zero, 0.8f);
		Engine.Step();
		manager.SetSFXVolume(0.5f);
		// Two quick changes must give a single slider Click, played at 0.6, the last value set.
		manager.SetSFXVolume(0.6f);
		Engine.Step();
		Xunit.Assert.Equal(0.48f, Playing("Thud").Single().volume, 4);
		Xunit.Assert.Equal(0.6f, Playing("Click").Single().volume, 4);
		Engine.Run(10);
		// This change comes inside the 0.35 s spacing and gives no click. After ten more steps the
		// same value clicks again, so an unchanged value still clicks.
		manager.SetSFXVolume(0.7f);
		Engine.Step();
		Xunit.Assert.Empty(Playing("Click"));
		Engine.Run(10);
		manager.SetSFXVolume(0.7f);
		Engine.Step();
		Xunit.Assert.Single(Playing("Click"));
	}
}
