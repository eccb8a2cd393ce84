/*
 * Component on an object with a required AudioSource, holding a timer with its kill duration, a
 * low-pass filter and a prefab override transform.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PooledAudioOneShot : MonoBehaviour
{
	float timer;		// auto die timer
	internal float killTime;	// auto die timer duration.  INTERNAL.
	
	internal AudioLowPassFilter lpf;

	Transform prefabOverride;
	
	public void Awake()
	{
		lpf = GetComponent<AudioLowPassFilter>();
	}

	void OnEnable()
	{
		timer = 0;
	}

	public void SetPrefabOverride(Transform t)
	{
		prefabOverride = t;
	}
	
	public void Update()
	{
		timer += Time.deltaTime;
		if (timer >= killTime)
		{
			// stop and hand the pooled object back where this one played, as PoolEffect does
			GetComponent<AudioSource>().Stop();
			if (prefabOverride)
			{
				prefabOverride.parent = transform.parent;
				prefabOverride.position = transform.position;
			}
			gameObject.SetActive(false);
		}
	}
}
