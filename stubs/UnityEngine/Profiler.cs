// Part of the engine stand-in (stands in for UnityEngine.Profiling.Profiler): memory figures for objects.
namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		// Bytes of pixel or vertex data an object holds: 4 per texture pixel, 12 per mesh vertex position;
		// other objects hold no such data.
		public static long GetRuntimeMemorySize(Object o)
		{
			Texture t = o as Texture;
			if (t != null) return (long)t.width * t.height * 4;
			Mesh m = o as Mesh;
			return m != null ? m.vertexCount * 12L : 0L;
		}
	}
}
