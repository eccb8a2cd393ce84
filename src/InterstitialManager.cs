using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Handles caching and showing of interstitial ads.
/// </summary>
public class InterstitialManager : Saveable 
{
	/// <summary>
	/// The default location for all interstitial ads.  If this location is cached, all calls to show that interstitial
	/// </summary>
	private const string defaultLocation = "Default";

	/// <summary>
	/// If this is cached, this interstitial will be cached when this object is created
	/// </summary>
	public bool cacheInterstitialOnStartup;
	
	private List<string> cachedInterstitialLocations;
	private Dictionary<string, System.Action> cachedInterstitialCallbacks;
	
	public override void Init()
	{
		cachedInterstitialLocations = new List<string>();
		cachedInterstitialCallbacks = new Dictionary<string, System.Action>();
		ChartboostManager.didCacheInterstitialEvent += DidCacheInterstitial;
		ChartboostManager.didFailToLoadInterstitialEvent += FailedToLoadInterstitial;
		if (cacheInterstitialOnStartup)
		{
			CacheInterstitial(defaultLocation);
		}
	}

	/// <summary>
	/// Shows an interstitial at the default location.  If one is not cached, this call will not do anything.
	/// </summary>
	public void ShowInterstitial()
	{
		ShowInterstitial(defaultLocation, null);
	}

	/// <summary>
	/// Shows an interstitial at the default location.  If one is not cached, this call will not do anything.
	/// </summary>
	/// <param name="callback">Callback when finished.  If no interstial is cached, this will be called immediately.</param>
	public void ShowInterstitial(System.Action callback)
	{
		ShowInterstitial(defaultLocation, callback);
	}
	
	/// <summary>
	/// Shows a cached that is at the location specified.  If one is not cached, this call will not do anything.
	/// </summary>
	/// <param name="location">Location.</param>
	public void ShowInterstitial(string location, System.Action callback)
	{
		if (!cachedInterstitialLocations.Contains(location))
		{
			if (callback != null)
			{
				callback();
			}
			return;
		}
		cachedInterstitialCallbacks[location] = callback;
		ToggleShowInterstitialEvents(true);
		// uncached before it shows, as the ad may finish (and be cached again) at once
		cachedInterstitialLocations.Remove(location);
		ChartboostBinding.showInterstitial(location);
	}
	
	private void ToggleShowInterstitialEvents(bool on)
	{
		if (on)
		{
			ChartboostManager.didFinishInterstitialEvent += FinishedInterstitial;
		}
		else
		{
			ChartboostManager.didFinishInterstitialEvent -= FinishedInterstitial;
		}
	}

	private void FinishedInterstitial(string location)
	{
		ToggleShowInterstitialEvents(false);
		CallBack(location);
		CacheInterstitial(location);
	}

	private void FailedToLoadInterstitial(string location)
	{
		cachedInterstitialLocations.Remove(location);
		CallBack(location);
	}
	
	// calls and forgets the callback waiting on this location
	private void CallBack(string location)
	{
		System.Action callback;
		if (cachedInterstitialCallbacks.TryGetValue(location, out callback))
		{
			cachedInterstitialCallbacks.Remove(location);
			if (callback != null)
			{
				callback();
			}
		}
	}

	/// <summary>
	/// Caches an interstitial at the location specified.
	/// </summary>
	/// <param name="location">Location.</param>
	public void CacheInterstitial(string location)
	{
		ChartboostBinding.cacheInterstitial(location);
	}
	
	private void DidCacheInterstitial(string location)
	{
		if (!cachedInterstitialLocations.Contains(location))
		{
			cachedInterstitialLocations.Add(location);
		}
	}
}
