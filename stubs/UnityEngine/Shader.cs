// Part of the engine stand-in: Shader. There are no shader programs here: a shader is a name with a
// render queue and LOD, and the global shader properties are kept in tables.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
		static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

		public static int globalMaximumLOD = int.MaxValue;
		public int maximumLOD = int.MaxValue;
		public int renderQueue { get; private set; } = 2000;

		// The same shader object for the same name, as the engine gives.
		public static Shader Find(string name)
		{
			if (!found.TryGetValue(name, out Shader s)) found[name] = s = new Shader { name = name };
			return s;
		}

		public static void SetGlobalTexture(string propertyName, Texture tex) { globals["t:" + propertyName] = tex; }
		public static Texture GetGlobalTexture(string propertyName) { return globals.TryGetValue("t:" + propertyName, out object v) ? (Texture)v : null; }
		public static void SetGlobalFloat(string propertyName, float value) { globals["f:" + propertyName] = value; }
		public static float GetGlobalFloat(string propertyName) { return globals.TryGetValue("f:" + propertyName, out object v) ? (float)v : 0f; }
		public static void SetGlobalColor(string propertyName, Color value) { globals["c:" + propertyName] = value; }
		public static Color GetGlobalColor(string propertyName) { return globals.TryGetValue("c:" + propertyName, out object v) ? (Color)v : new Color(0f, 0f, 0f, 0f); }
	}
}
