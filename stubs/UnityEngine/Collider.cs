// Part of the engine stand-in: Collider and BoxCollider. A box collider knows its box in its transform's
// space and answers ray casts against that box.
using System;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool enabled = true;

		public abstract bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance);
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		static float[] Axes(Vector3 v) { return new[] { v.x, v.y, v.z }; }

		// Slab test in the box's own space; the hit point and distance are given in world space.
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 local = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 localDir = transform.InverseTransformVector(ray.direction);
			float[] o = Axes(local), d = Axes(localDir), half = Axes(size * 0.5f);
			float enter = float.MinValue, exit = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-12f)
				{
					if (o[i] < -half[i] || o[i] > half[i]) return false;
					continue;
				}
				float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			float t = Math.Max(enter, 0f);
			if (exit < t) return false;
			Vector3 point = transform.TransformPoint(local + localDir * t + center);
			float distance = (point - ray.origin).magnitude;
			if (distance > maxDistance) return false;
			hitInfo.distance = distance;
			hitInfo.collider = this;
			return true;
		}
	}
}
