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
        internal bool loop = false;
        private List<SoundEvent.SubEvent> unplayedComponents;
        private List<SoundEvent.SubEvent> playedComponents;
        private List<Bunny> audioBunnies = new List<Bunny>();
        public ActiveSoundEvent(SoundEvent ev, Vector3 pos, float volumeMultiplier, int subEvent)
        {
            _volumeMultiplier = volumeMultiplier;
            soundEvent = ev;
            subEventNumber = subEvent;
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
                        playedComponents.Add(soundEvent.subEvents[i]);
                        unplayedComponents.Remove(soundEvent.subEvents[i]);
                        break;
                    }
                }
            }
            else if (subEventNumber < soundEvent.subEvents.Count)
            {
                playedComponents.Add(soundEvent.subEvents[subEventNumber]);
                unplayedComponents.Remove(soundEvent.subEvents[subEventNumber]);
            }
        }
        public void SetParent(Transform parentTransform)
        {
            for (int i = 0; i < audioBunnies.Count; ++i)
            {
                audioBunnies[i].FollowTransform(parentTransform);
            }
        }
        public void SetVolume(float v)
        {
            for (int i = 0; i < audioBunnies.Count; ++i)
            {
                audioBunnies[i].SetVol(v);
            }
        }
        public void Scrub(float deltaT)
        {
            timer += deltaT;
            float t = timer / soundEvent.Duration;
            if (!unplayedComponents.Any())
                finished = true;
            while (unplayedComponents.Any())
            {
                SoundEvent.SubEvent subEvent = unplayedComponents[0];
                if (t >= subEvent.timeStart)
                {
                    GameObject soundEntity = new GameObject("SoundEventPlayer");
                    Bunny b = new Bunny(soundEntity, 1);
                    audioBunnies.Add(b);
                    b.baseVolume = subEvent.volume * _volumeMultiplier;
                    float clipDuration = subEvent.clip.length;
                    if (loop == true)
                    {
                        b.SetVol(subEvent.volume);
                        b.audioSource.loop = true;
                    }
                    else
                    {
                        b.SetVol(subEvent.volume);
                        b.audioSource.loop = false;
                    }



                    unplayedComponents.RemoveAt(0);
                    playedComponents.Add(subEvent);

                    b.audioSource.clip = subEvent.clip;

                    b.audioSource.Play();
                    _endTime = timer + clipDuration;
                }
                else
                {
                    break;
                }
            }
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

        public void Stop()
        {
            while (audioBunnies.Any())
            {
                Bunny bunny = audioBunnies[0];
                audioBunnies.RemoveAt(0);
                bunny.Kill();
            }

            SoundEventManager.GetInstance().activeEvents.Remove(this);

            foreach (KeyValuePair<SoundEvent, int> pair in SoundEventManager.GetInstance().eventCountDict)
            {
                if (pair.Key == soundEvent)
                {
                    SoundEventManager.GetInstance().eventCountDict[soundEvent] -= 1;
                    break;
                }
            }
        }
        public void FlushBunnies()
        {
            while (audioBunnies.Any())
            {
                Bunny bunny = audioBunnies[0];
                audioBunnies.RemoveAt(0);
                bunny.Kill();
            }
        }
        public class Bunny
        {
            private GameObject obj;
            internal AudioSource audioSource;
            internal float baseVolume;
            public Bunny(GameObject g, float v)
            {
                obj = g;
                audioSource = g.AddComponent<AudioSource>();
            }
            public void SetVol(float V)
            {
                audioSource.volume = V;
            }
            public void FollowTransform(Transform t)
            {
                obj.transform.SetParent(t);
                obj.transform.localPosition = Vector3.zero;
            }
            public void Kill()
            {
                Destroy(obj);
            }
        }
    }
    public class SoundEventGroup
    {
        public SoundEvent Default;
        public SoundEvent Heavy;
        public SoundEvent VeryHeavy;
        public int heavyThreshold;
    }
    internal Dictionary<string, SoundEventGroup> eventDict;
    private List<ActiveSoundEvent> eventQueue;
    private List<ActiveSoundEvent> activeEvents;
    internal Dictionary<SoundEvent, int> eventCountDict;
    private bool _haveEventData = false;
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
    private static SoundEventManager _instance;

    public static SoundEventManager GetInstance()
    {
        if (_instance == null)
            _instance = FindObjectOfType<SoundEventManager>();
        return _instance;
    }


    public static void Trigger(string eventName, Vector3 pos, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
    }
    public static void Trigger(string eventName, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
    }
    public static void Trigger(string eventName, Transform hostTransform, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
    }
    public void AddToQueue(string eventName, Vector3 pos, float volumeMultiplier = 1f, int subEventNumber = -1)
    {
    }
    public void SetSFXVolume(float volume)
    {
    }
    public void SetMusicVolume(float volume)
    {
    }
    private void Update()
    {
    }
}
