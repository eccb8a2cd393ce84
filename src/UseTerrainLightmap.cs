/*
 * Requires a MeshRenderer and a MeshFilter, keeps a serialized reference to the original mesh and
 * a terrain layer mask, and has runtime lightmapping off by default.
 */
using UnityEngine;


[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class UseTerrainLightmap : MonoBehaviour
{
	bool useRuntimeLightmapping = false;
	public LayerMask terrainLayer;

	[SerializeField]
	Mesh originalMesh;

	public void Start ()
	{    
		// nothing turns runtime lightmapping on, so the original mesh is put back
		if (!useRuntimeLightmapping && originalMesh != null)
			GetComponent<MeshFilter>().sharedMesh = originalMesh;
	}
}
