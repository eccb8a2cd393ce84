/*
 * Holds one animation speed value beside a Start hook, which Unity runs once before the first
 * Update.
 */
using UnityEngine;


public class SetAnimationSpeed : MonoBehaviour
{
	public float animSpeed;
	
	void Start()
	{
		foreach (AnimationState state in animation)
			state.speed = animSpeed;
	}
}
