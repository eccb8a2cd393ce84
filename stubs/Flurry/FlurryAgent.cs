// Stand-in for the Flurry analytics SDK: no network; it keeps and logs each event it is sent (name and parameters).
using System.Collections.Generic;
using UnityEngine;

public static class FlurryAgent
{
	public static readonly List<KeyValuePair<string, Dictionary<string, object>>> events = new List<KeyValuePair<string, Dictionary<string, object>>>();

	public static void LogEvent(string eventName, Dictionary<string, object> parameters)
	{
		Debug.Log("Flurry: event " + eventName);
		events.Add(new KeyValuePair<string, Dictionary<string, object>>(eventName, new Dictionary<string, object>(parameters)));
	}
}
