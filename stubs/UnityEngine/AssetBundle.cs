// Part of the engine stand-in: AssetBundle, a named set of assets. The offline WWW delivers none; a host
// or test may make one from assets it has. Unload empties it, and Unload(true) also destroys the assets
// loaded from it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		List<Object> assets;
		readonly List<Object> loaded = new List<Object>();

		public AssetBundle(params Object[] assets) { this.assets = assets.ToList(); }

		public Object mainAsset { get { return assets.FirstOrDefault(); } }
		public bool Contains(string name) { return assets.Any(a => a.name == name); }

		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type)
		{
			Object found = assets.FirstOrDefault(a => a.name == name && type.IsInstanceOfType(a));
			if (found != null) loaded.Add(found);
			return found;
		}

		public Object[] LoadAllAssets()
		{
			loaded.AddRange(assets);
			return assets.ToArray();
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (Object o in loaded) DestroyImmediate(o, true);
			loaded.Clear();
			assets = new List<Object>();
		}
	}
}
