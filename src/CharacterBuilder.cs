/*
 * Builds a skater model from a base asset reference plus a list of equippable items, with an
 * option for a ghost. It can swap the renderers between outline and normal materials and strip
 * extra mesh renderers. Two trucks-material and board-prefab pairs, default and penny, are cached
 * privately beside an isInitialized flag.
 */
using System.Collections.Generic;
using UnityEngine;


public class CharacterBuilder : MonoBehaviour
{
	private Material default_trucksMaterial;
	private Transform default_boardPrefab;
	private Material penny_trucksMateral;
	private Transform penny_boardPrefab;
	private bool isInitialized;
	// each renderer's own materials, kept while the outline ones are shown
	private Dictionary<Renderer, Material[]> normalMaterials = new Dictionary<Renderer, Material[]>();

	public void BuildModelFromInventory(AssetManagerRef baseModelRef, List<EquippableItem> additionalItems, bool isGhost)
	{
		AddModel(baseModelRef, new List<Material>(), null, new List<Transform>());
		LoadAdditionalItems(additionalItems);
		if (isGhost)
		{
			foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
			{
				foreach (Material m in r.materials)
					m.color = new Color(1f, 1f, 1f, 0.5f);
			}
		}
	}

	private void InitAssets()
	{
		if (isInitialized)
			return;
		default_trucksMaterial = new AssetManagerRef("Trucks_Default").Get<Material>();
		default_boardPrefab = new AssetManagerRef("Board_Default").Get<Transform>();
		penny_trucksMateral = new AssetManagerRef("Trucks_Penny").Get<Material>();
		penny_boardPrefab = new AssetManagerRef("Board_Penny").Get<Transform>();
		isInitialized = true;
	}
	
	// skins go on the base model's skeleton; any other item is the board, on its trucks
	public void LoadAdditionalItems(List<EquippableItem> additionalItems)
	{
		Transform[] skeleton = GetComponentsInChildren<Transform>(true);
		List<Transform> bones = new List<Transform>();
		foreach (EquippableItem item in additionalItems)
		{
			EquippableSkin skin = item as EquippableSkin;
			if (skin != null)
			{
				AddModel(skin.skin, new List<Material> { skin.material.Get<Material>() }, skeleton, bones);
				continue;
			}
			bool penny = item.displayName.Contains("Penny");
			Transform board = item.prefab.Get<Transform>() ?? (penny ? penny_boardPrefab : default_boardPrefab);
			AddModelFromPrefab(board, new List<Material> { penny ? penny_trucksMateral : default_trucksMaterial }, skeleton, bones);
		}
	}
	
	public void SetMaterialsOutline()
	{
		foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
		{
			if (!normalMaterials.ContainsKey(r))
				normalMaterials[r] = r.sharedMaterials;
			Material[] outline = new Material[normalMaterials[r].Length];
			for (int i = 0; i < outline.Length; i++)
			{
				outline[i] = new Material(normalMaterials[r][i]);
				outline[i].shader = Shader.Find("Outline");
			}
			r.sharedMaterials = outline;
		}
	}
	
	public void SetMaterialsNormal()
	{
		foreach (KeyValuePair<Renderer, Material[]> pair in normalMaterials)
			pair.Key.sharedMaterials = pair.Value;
	}
	
	// the model is its skinned meshes: plain mesh renderers left under it go
	public void StripExtraMeshRenderers()
	{
		foreach (MeshRenderer r in GetComponentsInChildren<MeshRenderer>(true))
			Destroy(r);
	}
	
	public void SetupFromInventory(int level, AssetManagerRef baseModelRef, List<EquippableItem> inventory, bool shellScreen, bool isGhost)
	{
		InitAssets();
		BuildModelFromInventory(baseModelRef, inventory, isGhost);
		if (shellScreen)
			SetMaterialsOutline();
		else
			SetMaterialsNormal();
		StripExtraMeshRenderers();
	}

	private void AddModel(AssetManagerRef skinRef, List<Material> materials, Transform[] transforms, List<Transform> bones)
	{
		AddModelFromPrefab(skinRef.Get<Transform>(), materials, transforms, bones);
	}
	
	// a copy of the prefab under this object; its skinned meshes take the bones of the same names in transforms
	public void AddModelFromPrefab(Transform prefab, List<Material> materials, Transform[] transforms, List<Transform> bones)
	{
		Transform model = (Transform)Instantiate(prefab);
		model.parent = transform;
		foreach (SkinnedMeshRenderer skinned in model.GetComponentsInChildren<SkinnedMeshRenderer>(true))
		{
			if (transforms != null)
			{
				Transform[] newBones = new Transform[skinned.bones.Length];
				for (int i = 0; i < newBones.Length; i++)
					newBones[i] = System.Array.Find(transforms, t => t.name == skinned.bones[i].name);
				skinned.bones = newBones;
			}
			bones.AddRange(skinned.bones);
		}
		if (materials.Count > 0)
		{
			foreach (Renderer r in model.GetComponentsInChildren<Renderer>(true))
				r.sharedMaterials = materials.ToArray();
		}
	}

}
