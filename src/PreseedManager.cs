using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Spawns the scene's preseeded objects ahead of use, parked inactive under this object.
/// </summary>
public class PreseedManager : MonoBehaviour
{
	public static PreseedManager Instance;

	public List<PreseedInfo> preseedInfo;

	void Awake()
	{
		Instance = this;
	}

	public IEnumerator StartSpawn()
	{
		foreach (PreseedInfo p in preseedInfo)
		{
			for (int i = 0; i < p.numberOfPreseeds; i++)
			{
				Transform clone = Instantiate(p.prefab);
				clone.parent = transform;
				clone.gameObject.SetActive(false);
				yield return null;
			}
		}
	}
}
