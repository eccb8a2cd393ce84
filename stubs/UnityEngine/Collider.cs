// Part of the engine stand-in: Collider and BoxCollider. A box collider knows its box in its transform's
// space, gives its world bounds and answers ray casts against that box.
using System;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public abstract Bounds bounds { get; }
		public abstract bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance);
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		// The world box around the eight transformed corners.
		public override Bounds bounds
		{
			get
			{
				float[] min = { float.MaxValue, float.MaxValue, float.MaxValue }, max = { float.MinValue, float.MinValue, float.MinValue };
				for (int i = 0; i < 8; i++)
				{
					var corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
					float[] p = Axes(transform.TransformPoint(center + Vector3.Scale(corner, size)));
					for (int k = 0; k < 3; k++)
					{
						min[k] = Math.Min(min[k], p[k]);
						max[k] = Math.Max(max[k], p[k]);
					}
				}
				var lo = new Vector3(min[0], min[1], min[2]);
				var hi = new Vector3(max[0], max[1], max[2]);
				return new Bounds((lo + hi) * 0.5f, hi - lo);
			}
		}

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
			hitInfo.point = point;
			hitInfo.distance = distance;
			hitInfo.collider = this;
			return true;
		}
	}
}
