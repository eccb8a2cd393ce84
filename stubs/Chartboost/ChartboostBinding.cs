// Stand-in for the Chartboost interstitial-ad SDK: no network. Caching a location keeps a
// placeholder ad for it (didCacheInterstitialEvent); showing a cached one logs it, records the location in shown and,
// as the viewer closes it, raises didFinishInterstitialEvent; showing one not cached fails (didFailToLoadInterstitialEvent).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class ChartboostBinding
{
	static readonly List<string> cached = new List<string>();
	public static readonly List<string> shown = new List<string>();

	public static void cacheInterstitial(string location)
	{
		cached.Add(location);
		ChartboostManager.didCacheInterstitialEvent?.Invoke(location);
	}

	public static void showInterstitial(string location)
	{
		if (!cached.Remove(location))
		{
			ChartboostManager.didFailToLoadInterstitialEvent?.Invoke(location);
			return;
		}
		Debug.Log("Interstitial: shown at " + location);
		shown.Add(location);
		ChartboostManager.didFinishInterstitialEvent?.Invoke(location);
	}
}

public static class ChartboostManager
{
	public static Action<string> didCacheInterstitialEvent;
	public static Action<string> didFailToLoadInterstitialEvent;
	public static Action<string> didFinishInterstitialEvent;
}
