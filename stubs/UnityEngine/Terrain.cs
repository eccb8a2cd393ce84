// Part of the engine stand-in: Terrain and TerrainData, which keep their size, place and lightmap slot
// and render nothing.
using System.Linq;

namespace UnityEngine
{
	public sealed class TerrainData : Object
	{
		public Vector3 size = new Vector3(1000f, 600f, 1000f);
	}

	public sealed class Terrain : Behaviour
	{
		public TerrainData terrainData;
		public int lightmapIndex = -1;

		// The first live terrain.
		public static Terrain activeTerrain { get { return activeTerrains.FirstOrDefault(); } }
		public static Terrain[] activeTerrains { get { return FindObjectsOfType<Terrain>().Where(t => t.enabled).ToArray(); } }

		public Vector3 GetPosition() { return transform.position; }
	}
}
