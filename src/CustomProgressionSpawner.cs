/*
 * Extends ProgressionSpawner's start-up: it switches on the listed objects, then shows either the
 * low-end or the high-end scene elements according to the player's low-graphics choice. On quit it
 * sets GlobalDeviceInfo.didExitApp.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomProgressionSpawner : ProgressionSpawner
{
	public List<GameObject> enableTheseOnStart;
	public TrickLineDifficulty debug_difficulty;
	public string debug_line;
	
	public GameObject[] lowEndOnlyElements;
	public GameObject[] highEndOnlyElements;
	
	public MUIImage[] billboards;
	
	protected override void Start()
	{
		base.Start();
		foreach( var element in enableTheseOnStart )
			element.SetActive( true );
		EnableQualityElements( !GlobalDeviceInfo.Instance().hasOptedForLowGraphics );
	}
	
	/// <summary>
	/// Low-end elements are active only when isHighEnd is false, and high-end elements only when it
	/// is true. A null array is skipped.
	/// </summary>
	void EnableQualityElements( bool isHighEnd )
	{
		if( lowEndOnlyElements != null )
			foreach( var element in lowEndOnlyElements )
				element.SetActive( isHighEnd == false );
				
		if( highEndOnlyElements != null )
			foreach( var element in highEndOnlyElements )
				element.SetActive( isHighEnd == true );
	}
	
	void OnApplicationQuit()
	{
		GlobalDeviceInfo.didExitApp = true;
	}
}
