/*
 * Sends analytics events as request URLs. StartSession must run first: it sets the account, the
 * domain hash, a random player id kept in PlayerPrefs, the session start time, and the screen and
 * build labels, and it creates the custom variable list. Each tag call encodes category, action,
 * label and any custom variables into one event string. SaveEvent wraps that string with a cookie
 * built from the session fields and fires a request without reading the reply.
 */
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
		googleID = id;
		googleDomainName = domainName;
		domainHash = DomainHash(domainName);
		// one random id per player, kept across runs
		if (!PlayerPrefs.HasKey("GooglePlayerID"))
		{
			// The id is drawn once and then read back from PlayerPrefs on every later session. It
			// is stored as a string and parsed into a long.
			PlayerPrefs.SetString("GooglePlayerID", Random.Range(1, int.MaxValue).ToString());
		}
		playerID = long.Parse(PlayerPrefs.GetString("GooglePlayerID"));
		epochStartSessionTime = EpochSeconds();
		screenResolution = Screen.width + "x" + Screen.height;
		buildNum = MasterObject._build.bundleVersion;
		buildName = MasterObject._build.buildName;
		customVars = new List<Dictionary<string,string>>();
	}
	
	private static long EpochSeconds()
	{
		// Whole seconds since the Unix epoch in UTC; the cast truncates the fraction.
		return (long)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds;
	}
	
	// the analytics domain hash of the host name
	private static long DomainHash(string domainName)
	{
		// A null or empty name hashes to 1. Otherwise the characters are folded in from last to
		// first, each shifted into the running value. The mask keeps the shifted hash within 28
		// bits, and any bits in the high range are folded back down by the XOR.
		if (string.IsNullOrEmpty(domainName))
		{
			return 1;
		}
		long hash = 0;
		for (int i = domainName.Length - 1; i >= 0; i--)
		{
			int c = domainName[i];
			hash = ((hash << 6) & 0xfffffff) + c + (c << 14);
			long high = hash & 0xfe00000;
			if (high != 0)
			{
				hash ^= high >> 21;
			}
		}
		return hash;
	}
	
	// Properties
	//-------------------------------------------
	public int NumPlays
	{
		// The play count and play times are write-only. They only take effect through the cookie
		// in SaveEvent, so they should be set before tagging; unset, they stay 0.
		set { numTimesPlayed = value; }
	}
	
	public long TimeFirstPlayed
	{
		set { epochTimeFirstPlayed = value; }
	}
	
	public long TimeLastPlayed
	{
		set { epochTimeLastPlayed = value; }
	}
	
	// Publics
	//-------------------------------------------
	public void SetCustomVar(string varName, string varValue)
	{
		// scope 3: this hit only
		SetCustomVar(varName, varValue, "3");
	}
	
	public void SetCustomVar(string varName, string varValue, string varScope)
	{
		// the protocol has five slots
		if (customVars.Count < 5)
		{
			// Once five variables are held, any further ones are dropped without notice until
			// ClearCustomVar is called.
			Dictionary<string,string> customVar = new Dictionary<string,string>();
			customVar["name"] = varName;
			customVar["value"] = varValue;
			customVar["scope"] = varScope;
			customVars.Add(customVar);
		}
	}

	//-------------------------------------------
	
	public void ClearCustomVar()
	{
		customVars.Clear();
	}
	
	public void TagEventWithAttributes(string category, Dictionary<string, object> data)
	{
		foreach (KeyValuePair<string, object> pair in data)
		{
			// Sends one event per pair, using the key as the action and the value's text as the
			// label. A null value becomes an empty label.
			TagEventWithCustomVars(category, pair.Key, pair.Value == null ? "" : pair.Value.ToString());
		}
	}

	public void TagEventWithCustomVars(string category, string action, string label)
	{
		// For example, category "Shop", action "Buy" and label "Sword" give "5(Shop*Buy*Sword)".
		// With one variable named "lvl" with value "2" and scope "3", the string then gets
		// "8(lvl)9(2)11(3)" appended.
		string utme = "5(" + category + "*" + action + "*" + label + ")";
		if (customVars.Count > 0)
		{
			utme += "8(" + JoinCustomVars("name") + ")9(" + JoinCustomVars("value") + ")11(" + JoinCustomVars("scope") + ")";
		}
		SaveEvent(utme);
	}
	
	private string JoinCustomVars(string part)
	{
		// Variables are joined in the order they were added, so the names, values and scopes stay
		// aligned position by position.
		return string.Join("*", customVars.ConvertAll(customVar => customVar[part]));
	}
	
	// Privates
	// -------------------------------------------
	private void SaveEvent(string utme)
	{
		// The cookie's fields are joined by dots in this order: domain hash, player id, first
		// play, last play, session start, play count.
		string cookie = "__utma=" + domainHash + "." + playerID + "." + epochTimeFirstPlayed + "." + epochTimeLastPlayed + "."
			+ epochStartSessionTime + "." + numTimesPlayed + ";";
		string url = "http://www.google-analytics.com/__utm.gif?utmwv=4.6.5&utmn=" + Random.Range(0, int.MaxValue)
			+ "&utmhn=" + WWW.EscapeURL(googleDomainName) + "&utmt=event&utme=" + WWW.EscapeURL(utme)
			+ "&utmcs=UTF-8&utmsr=" + screenResolution + "&utmdt=" + WWW.EscapeURL(buildName + " " + buildNum)
			+ "&utmac=" + googleID + "&utmcc=" + WWW.EscapeURL(cookie);
		// The request is fired off and never stored, so its result and any error are never
		// checked.
		new WWW(url);
	}
}
