// Engine stand-in: Resources reads the game's data from the Resources folder beside the build output
// (src/Resources, copied there by the build): one JSON file an asset, "Path/Name.json" for Load("Path/Name").
// A file's "$type" names the asset's class; its other members fill the fields that the engine would
// serialize (public ones and [SerializeField] ones) through JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(root, path + ".json");
			if (!cache.TryGetValue(file, out Object o))
			{
				if (!File.Exists(file)) return null;
				o = JsonUtility.LoadAsset(File.ReadAllText(file), type, Path.GetFileName(path));
				if (o == null) return null;
				cache[file] = o;
			}
			return type.IsInstanceOfType(o) ? o : null;
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static Object[] LoadAll(string path, Type type)
		{
			string dir = Path.Combine(root, path);
			if (!Directory.Exists(dir)) return new Object[0];
			return Directory.GetFiles(dir, "*.json", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => Load(Path.GetRelativePath(root, f).Replace('\\', '/').Replace(".json", ""), type))
				.Where(o => o != null).ToArray();
		}

		// Every loaded object of the type, assets and scene objects, active or not; destroyed ones are let go.
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			Object.loaded.RemoveAll(o => !o);
			return Object.loaded.Where(type.IsInstanceOfType).ToArray();
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
