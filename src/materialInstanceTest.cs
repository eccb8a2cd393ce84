/*
 * Collects the child renderers at Start and, when the on-screen button is pressed, assigns mat as
 * the material of each one.
 */
using UnityEngine;

public class materialInstanceTest : MonoBehaviour 
{
	public Material mat;
	
	private Renderer[] renderers;
	
	private void Start () 
	{
		renderers = GetComponentsInChildren<Renderer>();
	}

	private void OnGUI () 
	{
		if (GUI.Button(new Rect(10, 10, 150, 30), "Set material"))
		{
			foreach (Renderer r in renderers)
				r.material = mat;
		}
	}	
}
