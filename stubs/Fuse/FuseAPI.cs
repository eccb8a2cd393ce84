// Stand-in for the Fuse Powered analytics and ads SDK: no network. StartSession answers at once through
// SessionStartReceived; each event it is sent is logged and kept as a line; CheckAdAvailable answers through
// AdAvailabilityResponse(available, error): no ad is held unless test code sets adAvailable. ShowAd counts the ads shown.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FuseAPI
{
	public static event Action SessionStartReceived;
	public static event Action<int, int> AdAvailabilityResponse;

	public static string apiKey;
	public static bool adAvailable;
	public static int adsShown;
	public static readonly List<string> events = new List<string>();

	public static void StartSession(string key)
	{
		apiKey = key;
		if (SessionStartReceived != null)
			SessionStartReceived();
	}

	public static void RegisterEvent(string eventName, Dictionary<string, object> parameters)
	{
		Debug.Log("Fuse: event " + eventName);
		events.Add(eventName + " " + string.Join(",", parameters.Select(p => p.Key + "=" + p.Value)));
	}

	public static void CheckAdAvailable()
	{
		if (AdAvailabilityResponse != null)
			AdAvailabilityResponse(adAvailable ? 1 : 0, 0);
	}

	public static void ShowAd()
	{
		adsShown++;
	}
}
