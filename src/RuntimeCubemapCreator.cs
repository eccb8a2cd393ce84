using UnityEngine;

public class RuntimeCubemapCreator : MonoBehaviour 
{
	public Cubemap cubeToConvert;
	
	public Material testMat;
	
	private float time;
	
	private void Awake () 
	{
	}

	private void Update () 
	{
	}	
}
