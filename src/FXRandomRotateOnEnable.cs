/*
 * Three per-axis flags sit beside an OnEnable hook, which Unity runs every time the object becomes
 * enabled.
 */
using UnityEngine;


public class FXRandomRotateOnEnable : MonoBehaviour
{	
	public bool x;
	public bool y;
	public bool z;

	void OnEnable ()
	{
		Vector3 angles = transform.localEulerAngles;
		if (x) angles.x = Random.Range(0.0f, 360.0f);
		if (y) angles.y = Random.Range(0.0f, 360.0f);
		if (z) angles.z = Random.Range(0.0f, 360.0f);
		transform.localEulerAngles = angles;
	}
}
