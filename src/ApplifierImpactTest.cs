/*
 * A test screen whose public methods take their names from Impact callbacks: campaigns available,
 * fetch failed, open, close, video started, and video completed with a reward key and a skipped
 * flag. A private _campaignsAvailable flag sits beside them. OnGUI is Unity's immediate-mode GUI
 * hook and may run several times per frame.
 */
using UnityEngine;


/// <summary>
/// NOTE #1: This sample test script is used for Impact v2 API.
/// 
/// NOTE #2: This sample test script is used for testing Applifier Impact.
/// Replace this script with your own code and content integration.
/// 
/// This script allows you to test ApplifierImpact functionalities
/// and provides examples of using the Impact Callbacks and API functions.
/// Note, displaying an ad also automatically precaches resources 
/// for the next Impact ad.
/// 
/// 
/// As an example, if you check the Impact's testCampaignsAvailable, 
/// the application will drop to background, allowing you to receive a 
/// notification about the campaigns being available. Check also the
/// callback functions that print out debug logs to console.
/// </summary>
public class ApplifierImpactTest : MonoBehaviour
{
	private bool _campaignsAvailable;

	/// <summary>
	/// Unity calls Awake once as the object loads, before Start.
	/// </summary>
	void Awake()
	{
		ApplifierImpact.campaignsAvailable += ApplifierImpactCampaignsAvailable;
		ApplifierImpact.campaignsFetchFailed += ApplifierImpactCampaignsFetchFailed;
		ApplifierImpact.open += ApplifierImpactOpen;
		ApplifierImpact.close += ApplifierImpactClose;
		ApplifierImpact.videoStarted += ApplifierImpactVideoStarted;
		ApplifierImpact.videoCompleted += ApplifierImpactVideoCompleted;
		ApplifierImpact.Init(MasterObject._build.applifierId);
	}

	/// <summary>
	/// Impact callback GUI message, fires when campaigns become 
	/// available. Contains also the message from API, which 
	/// usually is "OK".
	/// </summary>
	public void ApplifierImpactCampaignsAvailable()
	{
		_campaignsAvailable = true;
		Debug.Log("Impact: campaigns available");
	}

	/// <summary>
	/// Impact callback GUI message, fires when campaigns are
	/// not available. Contains also the message from API.
	/// </summary>
	public void ApplifierImpactCampaignsFetchFailed()
	{
		_campaignsAvailable = false;
		Debug.Log("Impact: campaigns fetch failed");
	}

	/// <summary>
	/// Open and Close take no arguments, like the two availability callbacks above, while
	/// VideoCompleted takes a reward key and a skipped flag.
	/// </summary>
	public void ApplifierImpactOpen()
	{
		Debug.Log("Impact: open");
	}

	public void ApplifierImpactClose()
	{
		Debug.Log("Impact: close");
	}

	/// <summary>
	/// Impact callback GUI message, fires when ad has been viewed.
	/// </summary>
	public void ApplifierImpactVideoCompleted(string rewardItemKey, bool skipped)
	{
		Debug.Log("Impact: video completed, reward '" + rewardItemKey + "', skipped " + skipped);
	}
	
	/// <summary>
	/// Impact callback GUI message, fires when ad has been started
	/// </summary>
	public void ApplifierImpactVideoStarted()
	{
		Debug.Log("Impact: video started");
	}

	void OnGUI()
	{
		if (_campaignsAvailable && GUI.Button(new Rect(10, 10, 200, 60), "Show Impact"))
		{
			ApplifierImpact.ShowImpact();
		}
	}
}
