// Part of the engine stand-in: the legacy particles (Particle, ParticleEmitter, ParticleAnimator) and
// ParticleSystem. Nothing is drawn: an emitter keeps its particles, emits them at its rate while `emit`
// is on, moves them by their velocity and ages them each frame until their energy runs out; a particle
// system keeps its play state and its clock.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Particle
	{
		public Vector3 position;
		public Vector3 velocity;
		public float energy;
		public float startEnergy;
		public float size;
		public Color color;
	}

	// ParticleAnimator's color keys; each has its own time in the particle's life.
	public struct GradientColorKey
	{
		public float time;
	}

	public sealed class ParticleEmitter : Behaviour
	{
		Particle[] list = new Particle[0];
		float emitDebt;

		public bool emit = true;
		public float minSize = 0.1f, maxSize = 0.1f;
		public float minEnergy = 3f, maxEnergy = 3f;
		public float minEmission = 50f, maxEmission = 50f;
		public Vector3 worldVelocity, localVelocity;
		public bool useWorldSpace = true;

		public Particle[] particles { get { return (Particle[])list.Clone(); } set { list = (Particle[])value.Clone(); } }

		public void ClearParticles() { list = new Particle[0]; }

		public void Emit(int count)
		{
			var born = new Particle[count];
			Vector3 velocity = worldVelocity + transform.rotation * localVelocity;
			for (int i = 0; i < count; i++)
			{
				float energy = Mathf.Lerp(minEnergy, maxEnergy, Random.value);
				born[i] = new Particle { position = useWorldSpace ? transform.position : Vector3.zero, velocity = velocity, energy = energy, startEnergy = energy, size = Mathf.Lerp(minSize, maxSize, Random.value), color = Color.white };
			}
			list = list.Concat(born).ToArray();
		}

		void Update()
		{
			float dt = Time.deltaTime;
			list = list.Select(p => { p.energy -= dt; p.position += p.velocity * dt; return p; }).Where(p => p.energy > 0f).ToArray();
			if (!emit) return;
			emitDebt += Mathf.Lerp(minEmission, maxEmission, Random.value) * dt;
			int count = (int)emitDebt;
			emitDebt -= count;
			if (count > 0) Emit(count);
		}
	}

	public sealed class ParticleAnimator : Component
	{
		public GradientColorKey[] colorAnimation = new GradientColorKey[0];
	}

	// Particles are not simulated one by one: a system counts its play time and, once emission stops,
	// how long its last particles live on (startLifetime); Clear removes those.
	public sealed class ParticleSystem : Component
	{
		bool playing, paused;
		float age, tailLeft;

		public float duration = 5f;
		public bool loop = true;
		public bool playOnAwake = true;
		public float startLifetime = 5f;
		public float playbackSpeed = 1f;

		IEnumerable<ParticleSystem> WithChildren(bool withChildren)
		{
			return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
		}

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			foreach (ParticleSystem s in WithChildren(withChildren))
			{
				if (!s.paused) s.age = 0f;
				s.playing = true;
				s.paused = false;
			}
		}
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { foreach (ParticleSystem s in WithChildren(withChildren)) s.EndEmission(); }
		public void Clear() { Clear(true); }
		public void Clear(bool withChildren) { foreach (ParticleSystem s in WithChildren(withChildren)) s.tailLeft = 0f; }

		void EndEmission()
		{
			if (playing) tailLeft = startLifetime;
			playing = paused = false;
		}

		void OnEnable()
		{
			if (playOnAwake) Play(false);
		}

		void Update()
		{
			float dt = Time.deltaTime * playbackSpeed;
			if (!playing) { tailLeft -= dt; return; }
			if (paused) return;
			age += dt;
			if (!loop && age >= duration) EndEmission();
		}
	}
}
