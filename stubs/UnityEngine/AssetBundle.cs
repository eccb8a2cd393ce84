// Part of the engine stand-in: AssetBundle, a named set of assets. The offline WWW delivers none. Unload
// empties it, and Unload(true) also destroys the assets loaded from it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		List<Object> assets = new List<Object>();
		readonly List<Object> loaded = new List<Object>();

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
