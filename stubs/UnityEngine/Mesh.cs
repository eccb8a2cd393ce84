// Part of the engine stand-in: Mesh, a plain holder of vertex data and triangle lists. Nothing is drawn.
// Every array is copied in and out and replaced on change, as the engine does, so a mesh copy made by
// Instantiate never shares data with its original.
using System.Linq;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] verts = new Vector3[0], norms = new Vector3[0];
		Vector2[] uvs = new Vector2[0];
		Color[] cols = new Color[0];
		int[][] subMeshes = { new int[0] };
		Bounds meshBounds;

		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

		public Vector3[] vertices { get { return Copy(verts); } set { verts = Copy(value); } }
		public Vector3[] normals { get { return Copy(norms); } set { norms = Copy(value); } }
		public Vector2[] uv { get { return Copy(uvs); } set { uvs = Copy(value); } }
		public Color[] colors { get { return Copy(cols); } set { cols = Copy(value); } }
		public int vertexCount { get { return verts.Length; } }
		public Bounds bounds { get { return meshBounds; } set { meshBounds = value; } }

		// All sub-meshes' triangles together; setting it leaves a single sub-mesh. Setting triangles
		// recalculates the bounds, as the engine does.
		public int[] triangles
		{
			get { return subMeshes.SelectMany(t => t).ToArray(); }
			set { subMeshes = new[] { Copy(value) }; RecalculateBounds(); }
		}

		public int subMeshCount
		{
			get { return subMeshes.Length; }
			set
			{
				var resized = new int[value][];
				for (int i = 0; i < value; i++) resized[i] = i < subMeshes.Length ? subMeshes[i] : new int[0];
				subMeshes = resized;
			}
		}

		public void SetTriangles(int[] triangles, int submesh)
		{
			var copy = (int[][])subMeshes.Clone();
			copy[submesh] = Copy(triangles);
			subMeshes = copy;
			RecalculateBounds();
		}

		public void Clear()
		{
			verts = new Vector3[0];
			norms = new Vector3[0];
			uvs = new Vector2[0];
			cols = new Color[0];
			subMeshes = new int[subMeshes.Length][];
			for (int i = 0; i < subMeshes.Length; i++) subMeshes[i] = new int[0];
			meshBounds = new Bounds(Vector3.zero, Vector3.zero);
		}

		public void RecalculateBounds()
		{
			if (verts.Length == 0) { meshBounds = new Bounds(Vector3.zero, Vector3.zero); return; }
			Vector3 min = verts[0], max = verts[0];
			foreach (Vector3 v in verts)
			{
				min = Vector3.Min(min, v);
				max = Vector3.Max(max, v);
			}
			meshBounds = new Bounds((min + max) * 0.5f, max - min);
		}

		// Each vertex gets the normalized sum of the (area-weighted) normals of the triangles that use it.
		public void RecalculateNormals()
		{
			var sum = new Vector3[verts.Length];
			int[] tris = triangles;
			for (int i = 0; i + 2 < tris.Length; i += 3)
			{
				Vector3 n = Vector3.Cross(verts[tris[i + 1]] - verts[tris[i]], verts[tris[i + 2]] - verts[tris[i]]);
				for (int k = 0; k < 3; k++) sum[tris[i + k]] += n;
			}
			for (int i = 0; i < sum.Length; i++) sum[i] = sum[i].normalized;
			norms = sum;
		}
	}
}
