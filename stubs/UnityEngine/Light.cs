// Part of the engine stand-in: Light and Flare, which keep their settings and light nothing.
namespace UnityEngine
{
	public sealed class Flare : Object { }

	public sealed class Light : Behaviour
	{
		public float intensity = 1f;
		public float shadowStrength = 1f;
		public Flare flare;
	}
}
