// Stand-in for the Localytics analytics SDK: no network; it keeps its session state (opened with an app key, or
// closed) and each event (name and attributes) and screen it is sent; sessions and events are logged too.
using System.Collections.Generic;
using UnityEngine;

public static class LocalyticsSession
{
	public static string appKey;
	public static bool isOpen;
	public static readonly List<KeyValuePair<string, Dictionary<string, object>>> events = new List<KeyValuePair<string, Dictionary<string, object>>>();
	public static readonly List<string> screens = new List<string>();

	public static void Open(string key)
	{
		Debug.Log("Localytics: session opened");
		appKey = key;
		isOpen = true;
	}

	public static void Close()
	{
		Debug.Log("Localytics: session closed");
		isOpen = false;
	}

	public static void TagEvent(string eventName, Dictionary<string, object> attributes)
	{
		Debug.Log("Localytics: event " + eventName + " (" + attributes.Count + " attributes)");
		events.Add(new KeyValuePair<string, Dictionary<string, object>>(eventName, new Dictionary<string, object>(attributes)));
	}

	public static void TagScreen(string screenName)
	{
		screens.Add(screenName);
	}
}
