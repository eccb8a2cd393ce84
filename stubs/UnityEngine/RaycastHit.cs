// Part of the engine stand-in (stands in for UnityEngine.RaycastHit): the collider a ray met and how far along the ray.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
	}
}
