using UnityEngine;

public class materialInstanceTest : MonoBehaviour 
{
	public Material mat;
	
	private Renderer[] renderers;
	
	private void Start () 
	{
	}

	private void OnGUI () 
	{
	}	
}
