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
	}
	
	void OnPreCull()
	{
	}
 
	void OnPreRender()
	{
	}
 
	void OnPostRender()
	{
	}
}
