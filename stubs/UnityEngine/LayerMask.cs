// Part of the engine stand-in (stands in for UnityEngine.LayerMask): a bit mask of layers 0..31, and the
// project's layer names (the engine's built-in layers, plus the UI layers HUD and HUD2 at 8 and 9).
using System;

namespace UnityEngine
{
	public struct LayerMask
	{
		public static readonly string[] layerNames = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "HUD", "HUD2" };

		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

		public static int NameToLayer(string layerName) { return Array.IndexOf(layerNames, layerName); }

		public static int GetMask(params string[] names)
		{
			int mask = 0;
			foreach (string n in names) if (NameToLayer(n) >= 0) mask |= 1 << NameToLayer(n);
			return mask;
		}
	}
}
