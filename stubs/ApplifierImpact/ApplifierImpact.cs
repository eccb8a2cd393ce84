// Stand-in for the Applifier Impact video-ad SDK: no network. Init with a game id answers at once that a (placeholder)
// campaign is available, without one that the fetch failed; showing an ad counts and logs it and raises open, video
// started, video completed (not skipped) and close in turn.
using System;
using UnityEngine;

public static class ApplifierImpact
{
	public static event Action campaignsAvailable;
	public static event Action campaignsFetchFailed;
	public static event Action open;
	public static event Action close;
	public static event Action videoStarted;
	public static event Action<string, bool> videoCompleted;

	public static string gameId;
	public static int shown;

	public static void Init(string id)
	{
		gameId = id;
		Action answer = string.IsNullOrEmpty(id) ? campaignsFetchFailed : campaignsAvailable;
		if (answer != null)
			answer();
	}

	public static void ShowImpact()
	{
		Debug.Log("Impact: video ad shown");
		shown++;
		if (open != null) open();
		if (videoStarted != null) videoStarted();
		if (videoCompleted != null) videoCompleted("", false);
		if (close != null) close();
	}
}
