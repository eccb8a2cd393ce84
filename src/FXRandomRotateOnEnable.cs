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
	}
}
