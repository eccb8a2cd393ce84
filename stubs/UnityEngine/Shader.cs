// Part of the engine stand-in: Shader. There are no shader programs here: a shader is a name with a
// render queue, and a global shader property has nothing to reach.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

		public static int globalMaximumLOD = int.MaxValue;
		public int renderQueue { get; private set; } = 2000;

		// The same shader object for the same name, as the engine gives.
		public static Shader Find(string name)
		{
			if (!found.TryGetValue(name, out Shader s)) found[name] = s = new Shader { name = name };
			return s;
		}

		public static void SetGlobalTexture(string propertyName, Texture tex) { }
	}
}
