/*
 * On Awake, copies each of the six faces of a cubemap into a new one of the same size and format
 * without mipmaps, and assigns it to testMat's _Cube.
 */
using UnityEngine;

public class RuntimeCubemapCreator : MonoBehaviour 
{
	public Cubemap cubeToConvert;
	
	public Material testMat;
	
	private float time;
	
	private void Awake () 
	{
		Cubemap cube = new Cubemap(cubeToConvert.width, cubeToConvert.format, false);
		for (int face = 0; face < 6; face++)
			cube.SetPixels(cubeToConvert.GetPixels((CubemapFace)face), (CubemapFace)face);
		cube.Apply();
		testMat.SetTexture("_Cube", cube);
	}

	private void Update () 
	{
		time += Time.deltaTime;
	}	
}
