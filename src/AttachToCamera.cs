/*
 * Holds an object reference and a name, with a Start hook run once and an Update hook run every
 * frame.
 */
using UnityEngine;


public class AttachToCamera : MonoBehaviour
{
	public GameObject ObjToAttach;
	public string Objname;
	
	void Start ()
	{   
		if (ObjToAttach == null)
			ObjToAttach = GameObject.Find(Objname);
	}
	
	void Update ()
	{
		Camera cam = Camera.main;
		if (cam != null && ObjToAttach != null && ObjToAttach.transform.parent != cam.transform)
			ObjToAttach.transform.parent = cam.transform;
	}
}
