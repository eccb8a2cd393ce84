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

	public void BuildModelFromInventory(AssetManagerRef baseModelRef, List<EquippableItem> additionalItems, bool isGhost)
	{
	}

	private void InitAssets()
	{
	}
	
	public void LoadAdditionalItems(List<EquippableItem> additionalItems)
	{
	}
	
	public void SetMaterialsOutline()
	{
	}
	
	public void SetMaterialsNormal()
	{
		
	}
	
	public void StripExtraMeshRenderers()
	{
		
	}
	
	public void SetupFromInventory(int level, AssetManagerRef baseModelRef, List<EquippableItem> inventory, bool shellScreen, bool isGhost)
	{
	}

	private void AddModel(AssetManagerRef skinRef, List<Material> materials, Transform[] transforms, List<Transform> bones)
	{
		
	}
	
	public void AddModelFromPrefab(Transform prefab, List<Material> materials, Transform[] transforms, List<Transform> bones)
	{
	}

}
