/*
 * Pairs a destroy-self flag and delay with a private countdown and a cached array of particle
 * systems. Its hooks are Start, OnEnable and a per-frame Update.
 */
using UnityEngine;


public class FXController : MonoBehaviour
{
	public bool destroySelf;
	public float destroySelfTime;
	
	// Private data
	private float destroySelfTimer ;
	private ParticleSystem[] particleSystems;
	
	void Start ()
	{
		particleSystems = GetComponentsInChildren<ParticleSystem>();
	}
	
	public void FX_DestroySelf()
	{
		Destroy(gameObject);
	}
	
	void OnEnable ()
	{
		destroySelfTimer = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (destroySelf)
		{
			destroySelfTimer += Time.deltaTime;
			if (destroySelfTimer >= destroySelfTime)
				FX_DestroySelf();
		}
	}
}
