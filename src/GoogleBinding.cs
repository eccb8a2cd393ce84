using System.Collections.Generic;
using UnityEngine;

public class GoogleBinding
{
	private string googleID;
	private string googleDomainName;
	private long domainHash;
	private long playerID;
	private int numTimesPlayed = 0;
	private long epochTimeFirstPlayed;
	private long epochTimeLastPlayed;
	private long epochStartSessionTime = 0;
	private string screenResolution;
	private string buildNum;
	private string buildName;
	
	//for creating custom variables
	private List<Dictionary<string,string>> customVars;
	
	// Construction
	// -------------------------------------------	
	public GoogleBinding(){}
	
	//call this at the sart of the session
	//-------------------------------------------
	public void StartSession(string id, string domainName)
	{
	}
	
	// Properties
	//-------------------------------------------
	public int NumPlays
	{
		set {}
	}
	
	public long TimeFirstPlayed
	{
		set {}
	}
	
	public long TimeLastPlayed
	{
		set {}
	}
	
	// Publics
	//-------------------------------------------
	public void SetCustomVar(string varName, string varValue)
	{
	}
	
	public void SetCustomVar(string varName, string varValue, string varScope)
	{
	}

	//-------------------------------------------
	
	public void ClearCustomVar()
	{
	}
	
	public void TagEventWithAttributes(string category, Dictionary<string, object> data)
	{
	}

	public void TagEventWithCustomVars(string category, string action, string label)
	{
	}
	
	// Privates
	// -------------------------------------------
	private void SaveEvent(string utme)
	{
	}
}
