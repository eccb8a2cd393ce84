/*
 * Turns on the particle emitter on this object delay seconds after each time the component is
 * enabled.
 */
using UnityEngine;

public class DelayedEmitterStart : MonoBehaviour
{
	public float delay;
	private ParticleEmitter emitter;
	private void Awake()
	{
		emitter = (ParticleEmitter)GetComponent(typeof(ParticleEmitter));
	}
	public void OnEnable()
	{
		Invoke("StartEmitter", delay);
	}
	private void StartEmitter()
	{
		emitter.enabled = true;
	}
}
