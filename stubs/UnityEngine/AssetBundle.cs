// Part of the engine stand-in: AssetBundle, a set of assets. The offline WWW delivers none and nothing
// else makes one, so a bundle here is empty.
using System;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		public Object LoadAsset(string name, Type type) { return null; }
		public Object[] LoadAllAssets() { return new Object[0]; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}
}
