using UnityEngine;

public class PrefabSpawner : MonoBehaviour
{
	[RequireType(typeof(Transform))]
	public AssetManagerRef[] prefabs;
	
	public void Spawn()
	{
	}
}
