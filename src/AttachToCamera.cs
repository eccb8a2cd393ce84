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
		ObjToAttach.transform.parent = Camera.main.transform;
	}
}
