/*
 * A generic class holding one private static field of component type T.
 */
using UnityEngine;

public class DisabledSingleton<T> where T : Component
{
	private static T sInstance;
}
