/*
 * Uses the camera's pre-cull, pre-render and post-render hooks, which Unity calls around each
 * frame's rendering, beside a mirror flag that defaults to true.
 */
using UnityEngine;


[RequireComponent (typeof (Camera))]
public class MirrorCamera : MonoBehaviour
{
	private Camera cam;

	public bool mirror = true;
	
	// Use this for initialization
	void Start ()
	{
		cam = camera;
	}
	
	void OnPreCull()
	{
		if (mirror)
		{
			cam.ResetWorldToCameraMatrix();
			cam.ResetProjectionMatrix();
			cam.projectionMatrix = cam.projectionMatrix * Matrix4x4.Scale(new Vector3(-1, 1, 1));
		}
	}
 
	void OnPreRender()
	{
		if (mirror)
			GL.SetRevertBackfacing(true);
	}
 
	void OnPostRender()
	{
		if (mirror)
			GL.SetRevertBackfacing(false);
	}
}
