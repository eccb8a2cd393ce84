// Part of the engine stand-in (stands in for UnityEngine.Random): pseudo-random numbers.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random rng = new System.Random();

		// A float in 0..1.
		public static float value { get { return (float)rng.NextDouble(); } }

		// An int from min up to but not including max; min when max <= min.
		public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }

		// A float from min to max.
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
