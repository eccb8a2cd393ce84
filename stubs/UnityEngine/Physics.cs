// Part of the engine stand-in (stands in for UnityEngine.Physics): ray casts against the enabled colliders
// of active objects whose layer is in the mask, nearest hit first.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
				if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast(ray, out RaycastHit hit, maxDistance)) hits.Add(hit);
			return hits.OrderBy(h => h.distance).ToArray();
		}
	}
}
