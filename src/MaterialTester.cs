/*
 * ExecuteInEditMode makes Unity run this Update in the editor as well as in play mode; the
 * component also holds a Cubemap reference.
 */
using UnityEngine;


[ExecuteInEditMode]
public class MaterialTester : MonoBehaviour
{
	public Cubemap map;
	
	void Update()
	{
		renderer.sharedMaterial.SetTexture("_Cube", map);
	}
}
