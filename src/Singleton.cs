/*
 * Lazily found instance per type T: instance searches the scene while unset, and instanceNoFind
 * returns the stored one without searching.
 */
using System;
using UnityEngine;

public class Singleton<T> where T : UnityEngine.Object
{
	/// <summary>
	/// Each closed type, such as Singleton&lt;Camera&gt;, has its own static field.
	/// </summary>
	private static T sInstance;
	public static void ClearInstance()
	{
		sInstance = null;
	}
	public static T instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
			}
			return sInstance;
		}
		set
		{
			sInstance = value;
		}
	}
	public static T instanceNoFind
	{
		get
		{
			return sInstance;
		}
		set
		{
			sInstance = value;
		}
	}
}
