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
	}

	void OnEnable()
	{
	}

	public void SetPrefabOverride(Transform t)
	{
	}
	
	public void Update()
	{
	}
}
