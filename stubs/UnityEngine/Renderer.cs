// Part of the engine stand-in: Renderer and its kinds (MeshRenderer, SkinnedMeshRenderer) and MeshFilter.
// They keep their materials, meshes and settings and draw nothing. As in the engine, reading `material`
// or `materials` gives the renderer its own copies of the shared materials.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		bool ownsMaterials;

		public bool enabled = true;
		public bool castShadows = true;
		public bool receiveShadows = true;

		public Material sharedMaterial
		{
			get { return mats.Length == 0 ? null : mats[0]; }
			set { sharedMaterials = mats.Length <= 1 ? new[] { value } : new[] { value }.Concat(mats.Skip(1)).ToArray(); }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])mats.Clone(); }
			set { mats = value == null ? new Material[0] : (Material[])value.Clone(); ownsMaterials = false; }
		}

		public Material material
		{
			get { return materials.FirstOrDefault(); }
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get
			{
				if (!ownsMaterials)
				{
					mats = mats.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
					ownsMaterials = true;
				}
				return (Material[])mats.Clone();
			}
			set { sharedMaterials = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones = new Transform[0];
	}

	public sealed class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}
}
