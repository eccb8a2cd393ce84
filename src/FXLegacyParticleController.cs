/*
 * Keeps a lifetime, a legacy ParticleEmitter reference and a timer, beside Start, OnEnable and
 * Update hooks.
 */
using UnityEngine;


public class FXLegacyParticleController : MonoBehaviour
{
	public float lifetime;
	
	private ParticleEmitter emitter ;
	private float timer ;
	
	void Start ()
	{
	}
	
	void OnEnable ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
