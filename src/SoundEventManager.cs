/*
 * Plays named sound events from JSON data. Each event is a set of timed sub-events whose clips
 * play on temporary GameObjects carrying an AudioSource. Trigger and AddToQueue build an
 * ActiveSoundEvent through CreateEvent, which picks the heavy variant by volume; Activate applies
 * the music or SFX volume, registers the event in activeEvents and counts it per SoundEvent. Each
 * Update activates the queued events, then scrubs every active event by the frame time: sub-events
 * start as their delays pass, and the sound objects are destroyed once all of them have ended.
 * Finished, silent events are stopped and uncounted.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SoundEventManager : MonoBehaviour
{
    public class ActiveSoundEvent
    {
        public SoundEvent soundEvent;
        public float timer;
        public bool finished = false;
        public int subEventNumber = -1;
        private float _volumeMultiplier = 1f;
        private float _endTime;
        private float _volume = 1f;
        private Vector3 _position;
        private Transform _parent;
        /// <summary>
        /// Set from Time.time when the object is created; ApplyVolume compares it to rate-limit
        /// slider clicks.
        /// </summary>
        internal float startTime = Time.time;
        internal bool loop = false;
        private List<SoundEvent.SubEvent> unplayedComponents;
        private List<SoundEvent.SubEvent> playedComponents;
        private List<Bunny> audioBunnies = new List<Bunny>();
        /// <summary>
        /// By default every sub-event is queued in list order. A negative subEvent keeps only the
        /// first sub-event whose randChance exceeds a random value in [0, 1]: with chances 0.3, 0.7
        /// and 1.0 and a draw of 0.5, the second one plays, and if none exceeds the draw, all stay
        /// queued. A number in range keeps just that sub-event; one out of range keeps them all.
        /// </summary>
        public ActiveSoundEvent(SoundEvent ev, Vector3 pos, float volumeMultiplier, int subEvent)
        {
            _volumeMultiplier = volumeMultiplier;
            soundEvent = ev;
            subEventNumber = subEvent;
            _position = pos;
            timer = 0;
            unplayedComponents = new List<SoundEvent.SubEvent>(soundEvent.subEvents);
            playedComponents = new List<SoundEvent.SubEvent>();

            if (subEventNumber < 0)
            {
                // random subevent to be triggered
                float rand = Random.value;
                for (int i = 0; i < soundEvent.subEvents.Count; ++i)
                {
                    if (soundEvent.subEvents[i].randChance > rand)
                    {
                        unplayedComponents = new List<SoundEvent.SubEvent> { soundEvent.subEvents[i] };
                        break;
                    }
                }
            }
            else if (subEventNumber < soundEvent.subEvents.Count)
            {
                unplayedComponents = new List<SoundEvent.SubEvent> { soundEvent.subEvents[subEventNumber] };
            }
        }
        /// <summary>
        /// Sub-events started later attach to the parent when they start; those already playing are
        /// moved now and snapped to the parent's origin.
        /// </summary>
        public void SetParent(Transform parentTransform)
        {
            _parent = parentTransform;
            for (int i = 0; i < audioBunnies.Count; ++i)
            {
                audioBunnies[i].FollowTransform(parentTransform);
            }
        }
        /// <summary>
        /// Sets each sound's volume to its own baseVolume times this value, and keeps the value for
        /// sub-events started later.
        /// </summary>
        public void SetVolume(float volume)
        {
            _volume = volume;
            for (int i = 0; i < audioBunnies.Count; ++i)
            {
                audioBunnies[i].SetVol(volume);
            }
        }
        /// <summary>
        /// timer starts at 0 and the first call adds the frame time, so a sub-event with delay 0
        /// starts on the first Scrub.
        /// </summary>
        public void Scrub(float deltaT)
        {
            timer += deltaT;
            // finished is set when a call begins with nothing left to start, so it turns true one
            // call after the last sub-event started.
            if (!unplayedComponents.Any())
                finished = true;
            while (unplayedComponents.Any())
            {
                SoundEvent.SubEvent subEvent = unplayedComponents[0];
                // Sub-events start in list order, and the loop stops at the first one not yet due,
                // so a later sub-event with a shorter delay waits behind it.
                if (timer >= subEvent.delay)
                {
                    GameObject soundEntity = new GameObject("SoundEventPlayer");
                    soundEntity.transform.position = _position;
                    Bunny bunny = new Bunny(soundEntity, 1);
                    audioBunnies.Add(bunny);
                    if (_parent != null)
                        bunny.FollowTransform(_parent);
                    soundEntity.AddComponent<SoundEventFX>().Init(subEvent);
                    bunny.baseVolume = (subEvent.randomizeVolume ? Random.Range(subEvent.minVol, subEvent.maxVol) : subEvent.volume) * _volumeMultiplier;
                    bunny.audioSource.pitch = subEvent.randomizePitch ? Random.Range(subEvent.minPitch, subEvent.maxPitch) : subEvent.pitch;
                    bunny.audioSource.clip = subEvent.clip;
                    // The clip must be assigned, since its length is read here.
                    float clipDuration = bunny.audioSource.clip.length;
                    if (loop == true)
                    {
                        bunny.SetVol(_volume);
                        bunny.audioSource.loop = true;
                    }
                    else
                    {
                        bunny.SetVol(_volume);
                        bunny.audioSource.loop = false;
                    }



                    unplayedComponents.RemoveAt(0);
                    playedComponents.Add(subEvent);

                    bunny.audioSource.Play();
                    _endTime = Mathf.Max(_endTime, timer + clipDuration);
                }
                else
                {
                    break;
                }
            }
            // All sounds are destroyed together, and only once timer has reached the latest clip
            // end, nothing remains to start and no source loops. A looping event keeps its sounds
            // until Stop or FlushBunnies; delays 0 and 0.5 with clips of 1 s and 2 s give an end
            // of 2.5.
            List<Bunny> bunniesForRemoval = new List<Bunny>();
            bool audioLooping = false;

            foreach (Bunny audioBunny in audioBunnies)
            {
                if (audioBunny.audioSource.loop == true)
                    audioLooping = true;

            }
            foreach (Bunny audioBunny in audioBunnies)
            {
                if (timer >= _endTime && finished == true && audioLooping == false)
                {
                    bunniesForRemoval.Add(audioBunny);
                }
            }
            foreach (Bunny bunny in bunniesForRemoval)
            {
                audioBunnies.Remove(bunny);
                bunny.Kill();
            }
        }

        /// <summary>
        /// Destroys the sounds, removes this event from the manager's active list and lowers its
        /// count by one. Update calls this while looping over a copied array, so the removal does
        /// not disturb that loop.
        /// </summary>
        public void Stop()
        {
            while (audioBunnies.Any())
            {
                Bunny bunny = audioBunnies[0];
                audioBunnies.RemoveAt(0);
                bunny.Kill();
            }

            SoundEventManager.GetInstance().activeEvents.Remove(this);

            // The loop breaks right after the write, so the enumerator is not advanced after the
            // dictionary has changed.
            foreach (KeyValuePair<SoundEvent, int> pair in SoundEventManager.GetInstance().eventCountDict)
            {
                if (pair.Key == soundEvent)
                {
                    SoundEventManager.GetInstance().eventCountDict[soundEvent] -= 1;
                    break;
                }
            }
        }
        // no sub-event sounding any more
        internal bool Silent
        {
            get { return !audioBunnies.Any(); }
        }
        /// <summary>
        /// Destroys the sounds but leaves the event registered; once the event is finished it
        /// counts as silent, and the next Update stops it.
        /// </summary>
        public void FlushBunnies()
        {
            while (audioBunnies.Any())
            {
                Bunny bunny = audioBunnies[0];
                audioBunnies.RemoveAt(0);
                bunny.Kill();
            }
        }
        /// <summary>
        /// Wraps one temporary GameObject carrying an AudioSource; Kill destroys the GameObject,
        /// and the AudioSource goes with it.
        /// </summary>
        public class Bunny
        {
            private GameObject soundEntity;
            internal AudioSource audioSource;
            internal float baseVolume;
            public Bunny(GameObject entity, float volume)
            {
                soundEntity = entity;
                audioSource = entity.AddComponent<AudioSource>();
            }
            public void SetVol(float volume)
            {
                audioSource.volume = baseVolume * volume;
            }
            public void FollowTransform(Transform target)
            {
                soundEntity.transform.SetParent(target);
                soundEntity.transform.localPosition = Vector3.zero;
            }
            public void Kill()
            {
                Destroy(soundEntity);
            }
        }
    }
    /// <summary>
    /// Variants of one named event; CreateEvent fills Default, Heavy and heavyThreshold.
    /// </summary>
    public class SoundEventGroup
    {
        public SoundEvent Default;
        public SoundEvent Heavy;
        public SoundEvent VeryHeavy;
        public int heavyThreshold;
    }
    /// <summary>
    /// Built once, from the JSON sound event data, on the first CreateEvent call.
    /// </summary>
    internal Dictionary<string, SoundEventGroup> eventDict;
    private List<ActiveSoundEvent> eventQueue = new List<ActiveSoundEvent>();
    private List<ActiveSoundEvent> activeEvents = new List<ActiveSoundEvent>();
    /// <summary>
    /// The number of activated, not yet stopped instances of each SoundEvent; Activate increments
    /// it and Stop decrements it.
    /// </summary>
    internal Dictionary<SoundEvent, int> eventCountDict = new Dictionary<SoundEvent, int>();
    private bool _haveEventData = false;
    /// <summary>
    /// The most recent slider clicks, kept so ApplyVolume can rate-limit new ones.
    /// </summary>
    private ActiveSoundEvent SliderClick;
    private ActiveSoundEvent MusicSliderClick;
    //Noise sliders
    private const float sliderClickFreq = 0.35f;
    public bool verbose;
    public bool debugSounds;
    public float impactBaseVolume;
    public float impactStrengthVolumeModifier;
    public float slideBaseVolume;
    public float slideStrengthVolumeModifier;
    private float sfxVolume = 1f;   // SFX and UI events
    private float musicVolume = 1f;
    private static SoundEventManager _instance;

    /// <summary>
    /// Finds the scene's manager on first use and caches it; a manager must exist in the scene
    /// before the static Trigger methods are called.
    /// </summary>
    public static SoundEventManager GetInstance()
    {
        if (_instance == null)
            _instance = FindObjectOfType<SoundEventManager>();
        return _instance;
    }


    public static void Trigger(string eventName, Vector3 pos, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
        SoundEventManager manager = GetInstance();
        manager.Activate(manager.CreateEvent(eventName, pos, volumeMultiplier, subEventNumber));
    }
    /// <summary>
    /// Plays at the first AudioListener's position, or at the origin when there is none.
    /// </summary>
    public static void Trigger(string eventName, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
        Trigger(eventName, ListenerPosition(), volumeMultiplier, subEventNumber);
    }
    /// <summary>
    /// Starts at the host's position and then follows the host; an unknown name returns without any
    /// parenting.
    /// </summary>
    public static void Trigger(string eventName, Transform hostTransform, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
        SoundEventManager manager = GetInstance();
        ActiveSoundEvent activeEvent = manager.Activate(manager.CreateEvent(eventName, hostTransform.position, volumeMultiplier, subEventNumber));
        if (activeEvent != null)
            activeEvent.SetParent(hostTransform);
    }
    /// <summary>
    /// The event is built now, so a random sub-event is chosen now, but it is activated and given
    /// its volume only on the next Update.
    /// </summary>
    public void AddToQueue(string eventName, Vector3 pos, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
        ActiveSoundEvent activeEvent = CreateEvent(eventName, pos, volumeMultiplier, subEventNumber);
        if (activeEvent != null)
            eventQueue.Add(activeEvent);
    }
    public void SetSFXVolume(float volume)
    {
        sfxVolume = volume;
        SliderClick = ApplyVolume(false, volume, SliderClick, GlobalSounds.SFX_SLIDER_CLICK);
    }
    public void SetMusicVolume(float volume)
    {
        musicVolume = volume;
        MusicSliderClick = ApplyVolume(true, volume, MusicSliderClick, GlobalSounds.MUSIC_SLIDER_CLICK);
    }
    private void Update()
    {
        // Queued events are activated first, so they are scrubbed in the same frame; the active
        // list is copied because Stop removes from it.
        foreach (ActiveSoundEvent queued in eventQueue)
            Activate(queued);
        eventQueue.Clear();
        foreach (ActiveSoundEvent activeEvent in activeEvents.ToArray())
        {
            activeEvent.Scrub(Time.deltaTime);
            // An event is stopped only once it has nothing left to start and no sounds alive.
            if (activeEvent.finished && activeEvent.Silent)
                activeEvent.Stop();
        }
    }

    // The named event (its heavy variant when the volume reaches the threshold) ready to play, or null.
    private ActiveSoundEvent CreateEvent(string eventName, Vector3 pos, float volumeMultiplier, int subEventNumber)
    {
        if (!_haveEventData)
        {
            // The flag is set before loading, so loading is tried once; if loading throws,
            // eventDict stays empty and every later name is reported missing. A later entry with
            // the same displayName replaces an earlier one.
            _haveEventData = true;
            eventDict = new Dictionary<string, SoundEventGroup>();
            foreach (SoundEventEntry entry in JsonManager.GetData<SoundEventDataWrapper>("SoundEventData").data.entries)
                eventDict[entry.displayName] = new SoundEventGroup
                {
                    Default = entry.soundEvent.Get<SoundEvent>(),
                    Heavy = entry.soundEvent_Heavy == null ? null : entry.soundEvent_Heavy.Get<SoundEvent>(),
                    heavyThreshold = entry.heavyThreshold
                };
        }
        SoundEventGroup group;
        if (eventName == null || !eventDict.TryGetValue(eventName, out group))
        {
            if (verbose)
                Debug.LogWarning("SoundEventManager: no sound event " + eventName);
            return null;
        }
        // The heavy variant plays when volumeMultiplier × 100 reaches the threshold: 0.8 against a
        // threshold of 75 gives 80 ≥ 75 and picks heavy, while 0.7 gives the default.
        SoundEvent ev = group.Heavy != null && volumeMultiplier * 100 >= group.heavyThreshold ? group.Heavy : group.Default;
        ActiveSoundEvent activeEvent = new ActiveSoundEvent(ev, pos, volumeMultiplier, subEventNumber);
        activeEvent.loop = ev.looping;
        return activeEvent;
    }

    private ActiveSoundEvent Activate(ActiveSoundEvent activeEvent)
    {
        if (activeEvent != null)
        {
            activeEvent.SetVolume(activeEvent.soundEvent.type == SoundEvent.Type.MUSIC ? musicVolume : sfxVolume);
            activeEvents.Add(activeEvent);
            int count;
            // TryGetValue leaves count at 0 for an event not seen before, so the first activation
            // stores 1.
            eventCountDict.TryGetValue(activeEvent.soundEvent, out count);
            eventCountDict[activeEvent.soundEvent] = count + 1;
        }
        return activeEvent;
    }

    // Sets the volume of the music events or of the others, and plays the slider's click unless the last one began under sliderClickFreq ago.
    private ActiveSoundEvent ApplyVolume(bool music, float volume, ActiveSoundEvent click, string clickName)
    {
        foreach (ActiveSoundEvent activeEvent in activeEvents)
            if ((activeEvent.soundEvent.type == SoundEvent.Type.MUSIC) == music)
                activeEvent.SetVolume(volume);
        // Returning the earlier click keeps its start time as the reference: after a click at 1.0
        // s, a change at 1.2 s plays nothing and one at 1.4 s clicks.
        if (click != null && Time.time < click.startTime + sliderClickFreq)
            return click;
        return Activate(CreateEvent(clickName, ListenerPosition(), 1f, -1));
    }

    private static Vector3 ListenerPosition()
    {
        AudioListener listener = FindObjectOfType<AudioListener>();
        return listener != null ? listener.transform.position : Vector3.zero;
    }
}
