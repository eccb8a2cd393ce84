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
	}

	/// <summary>
	/// Shows an interstitial at the default location.  If one is not cached, this call will not do anything.
	/// </summary>
	public void ShowInterstitial()
	{
	}

	/// <summary>
	/// Shows an interstitial at the default location.  If one is not cached, this call will not do anything.
	/// </summary>
	/// <param name="callback">Callback when finished.  If no interstial is cached, this will be called immediately.</param>
	public void ShowInterstitial(System.Action callback)
	{
	}
	
	/// <summary>
	/// Shows a cached that is at the location specified.  If one is not cached, this call will not do anything.
	/// </summary>
	/// <param name="location">Location.</param>
	public void ShowInterstitial(string location, System.Action callback)
	{
	}
	
	private void ToggleShowInterstitialEvents(bool on)
	{
	}

	private void FinishedInterstitial(string location)
	{
	}

	private void FailedToLoadInterstitial(string location)
	{
	}

	/// <summary>
	/// Caches an interstitial at the location specified.
	/// </summary>
	/// <param name="location">Location.</param>
	public void CacheInterstitial(string location)
	{
	}
	
	private void DidCacheInterstitial(string location)
	{
	}
}
