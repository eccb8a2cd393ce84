using System;
using UnityEngine;

public class Singleton<T> where T : UnityEngine.Object
{
	private static T sInstance;
	public static void ClearInstance()
	{
	}
	public static T instance
	{
		set
		{
		}
	}
	public static T instanceNoFind
	{
		set
		{
		}
	}
}
