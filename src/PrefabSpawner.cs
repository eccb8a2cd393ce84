/*
 * Spawn instantiates each referenced prefab as a Transform and parents every copy under this
 * object.
 */
using UnityEngine;

public class PrefabSpawner : MonoBehaviour
{
	[RequireType(typeof(Transform))]
	public AssetManagerRef[] prefabs;
	
	public void Spawn()
	{
		foreach (AssetManagerRef prefab in prefabs)
		{
			Transform spawned = (Transform)Instantiate(prefab.Get<Transform>());
			spawned.parent = transform;
		}
	}
}
