/*
 * Keeps analytics data in static dictionaries split by scope and kind. There are string events and
 * counters for the session and for the current level, with bucketed and exact counters in separate
 * maps, plus Fuse parameters and Fuse level data. Static counter and event methods are named for
 * each scope and kind, and the parameterless forms of ReportSession and ReportLevel forward fixed
 * arguments. Because the data is static, every AnalyticsManager and caller shares it. The
 * component itself is a Saveable with Start, AddDefaults, Save and Load overrides and Unity quit
 * and pause handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Do.Universal;
using UnityEngine;

/// <summary>
/// Unity analytics manager.
/// Singleton SceneManager so that it grabs data automatically
/// from wherever we want.
/// </summary>
public class AnalyticsManager : Saveable
{
	private const int sessionIdleTimeLimit = 300;	// if we idle longer than this, then we reset the session.

    /// <summary>
    /// Category bucket information for when we originally thought we wanted to use data buckets  
    /// to get exact information about specific events.  This lead to a lot of complexity, sadly,
    /// because we have to pre-process all of our variable names or remove the event counters from 
    /// our code.  Do not use buckets unless you're trying to really understand the hierarchy of 
    /// events, or some tertiary based event method.
    /// </summary>
    public class CategoryBucketData
    {
        /// <summary>
        /// Two public strings per category, both set together by the constructor.
        /// </summary>
        public string Name, Abbreviation;

        public CategoryBucketData(string NameIn, string AbbreviationIn)
        {
            Name = NameIn;
            Abbreviation = AbbreviationIn;
        }
    }

	/// <summary>
	/// Static like the dictionaries below, so all AnalyticsManager components share these values.
	/// </summary>
	private static Dictionary<string,string> fuseLevelParameterData;

	/// <summary>
	/// FuseLevelEvent sets keys in this; Start makes it and each level's start clears it.
	/// </summary>
	private static Dictionary<string, object> fuseLevelData;
	/// <summary>
	/// Bucketed counters, one map for the session and one for the level. The NoBuckets pair below
	/// holds exact counts separately, so one key can carry both kinds without a collision.
	/// </summary>
	private static Dictionary<string, int> sessionCounterData;
	private static Dictionary<string, int> levelCounterData;
    private static Dictionary<string, int> sessionCounterDataNoBuckets;
    private static Dictionary<string, int> levelCounterDataNoBuckets;
    /// <summary>
    /// Public and static, so any code can read or replace the int array kept for a key.
    /// </summary>
    public static Dictionary<string, int[]> counterBuckets;
	private static Dictionary<string, object> sessionData;		// All my global event data goes here.
	private static Dictionary<string, object> levelData;		// data specific to the current level

	/// <summary>
	/// Per-instance flag, unlike the static data; starts false.
	/// </summary>
	private bool initted;

    /// <summary>
    /// Public static array, null until assigned.
    /// </summary>
    public static AnalyticsManager.CategoryBucketData[] categoryBuckets;
    /// <summary>
    /// Ascending thresholds from 10 to 10000; a count of 150, for example, lies between the second
    /// entry, 100, and the third, 200.
    /// </summary>
    public static int[] defaultBuckets = { 10, 100, 200, 400, 1000, 10000 };

    /// <summary>
    /// Static and null until assigned.
    /// </summary>
    private static AnalyticsSettingsData analyticsSettingsData = null;

    /// <summary>
    /// Time.realtimeSinceStartup when the application was last paused.
    /// </summary>
    private float pauseTime;

    public void Start()
    {
        if (initted)
        {
            return;
        }
        initted = true;

        Analytics.DetectCrash();
        Analytics.StartLocalytics();
        Analytics.StartGoogle();
        Analytics.StartFuse();
        Application.logMessageReceived += Analytics.HandleLog;

        sessionData = new Dictionary<string, object>();
        sessionCounterData = new Dictionary<string, int>();
        sessionCounterDataNoBuckets = new Dictionary<string, int>();
        levelData = new Dictionary<string, object>();
        levelCounterData = new Dictionary<string, int>();
        levelCounterDataNoBuckets = new Dictionary<string, int>();
        fuseLevelData = new Dictionary<string, object>();
        fuseLevelParameterData = new Dictionary<string, string>();

        counterBuckets = new Dictionary<string, int[]>();
        analyticsSettingsData = JsonManager.GetData<AnalyticsSettingsDataWrapper>("AnalyticsSettingsData").data;
        foreach (BucketData bucket in analyticsSettingsData.buckets)
        {
            counterBuckets[bucket.Name] = bucket.buckets;
        }
        SessionStart();
        LevelStart();
    }

    /// <summary>
    /// Start registered the log handler; a destroyed manager takes it back.
    /// </summary>
    private void OnDestroy()
    {
        Application.logMessageReceived -= Analytics.HandleLog;
    }

    /// <summary>
    /// AddDefaults, Save and Load override members of Saveable, and Start runs when Unity starts
    /// the component.
    /// </summary>
    public override void AddDefaults()
    {
    }
    		
	public override void Save()
	{
	}
	
	public override void Load()
	{
	}
	
    #region Static functions
    /// <summary>
    /// Increments a variable with key in analyticsSettingsData / levelCounters / sessionCounters that corresponds with key
    /// Use this to keep track of in-game events that may recur.
    /// When the game is closed, AnalyticsManager will send a summary dictionary of analysis variables to flurry
    /// </summary>
    /// <param name="key">Key.</param>
    public static void IncrementKey( string key )
    {
        LevelAndSessionCounter(key);
    }
	
	public static void SessionStart()
	{
		sessionData.Clear();
		sessionCounterData.Clear();
		sessionCounterDataNoBuckets.Clear();
	}
	
	public static void LevelStart()
	{
		levelData.Clear();
		levelCounterData.Clear();
		levelCounterDataNoBuckets.Clear();
		fuseLevelData.Clear();
		fuseLevelParameterData.Clear();
	}
	
	/// <summary>
    /// Adds an event to the session that will be tabulated for analytics later.
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
    /// <param name="value">Data associated with the session event, e.g. from which menu were we opened?</param>
	public static void GlobalAndSessionEvent( string key, string value )
	{
		GlobalEvent(key, value);
		SessionEvent(key, value);
    }
	
    /// <summary>
    /// Adds an event to the both the level and the session.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="value">Value.</param>
	public static void LevelAndSessionEvent( string key, string value )
	{
		LevelEvent(key, value);
		SessionEvent(key, value);
    }

    /// <summary>
    /// Adds 1 to the 'counter' for a level and the session
    /// </summary>
    /// <param name="key">Key.</param>
	public static void LevelAndSessionCounter( string key )
	{
		LevelAndSessionCounter(key, 1);
    }
	
    /// <summary>
    /// Adds 'value' to the 'counter' for both a level and the session
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="value">Value.</param>
	public static void LevelAndSessionCounter( string key, int value )
	{
		LevelCounter(key, value);
		SessionCounter(key, value);
    }

    /// <summary>
    /// Adds 1 to the 'counter' for a level and the session. 
    /// These counters do NOT bucket the result in categories for
    /// easy charting. They send exact values.
    /// </summary>
    /// <param name="key">Key.</param>
    public static void LevelAndSessionCounterNoBuckets(string key)
    {
        LevelAndSessionCounterNoBuckets(key, 1);
    }
    
    /// <summary>
    /// Adds 'value' to the 'counter' for both a level and the session
    /// These counters do NOT bucket the result in categories for
    /// easy charting. They send exact values.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="value">Value.</param>
	public static void LevelAndSessionCounterNoBuckets( string key, int value )
	{
		LevelCounterNoBuckets(key, value);
		SessionCounterNoBuckets(key, value);
    }
	
	/// <summary>
    /// Adds a global event to be reported in Flurry
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
	public static void GlobalEvent( string key )
	{
		Analytics.Event(key);
    }

    /// <summary>
    /// Global reporting.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="value">Value.</param>
    public static void GlobalEvent(string key, string value)
    {
        Analytics.Event(key, value);
    }

    /// <summary>
    /// Global reporting.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="value">Value.</param>
    public static void GlobalEvent(string key, Dictionary<string, object> value)
    {
        Analytics.Event(key, value);
    }
	
	/// <summary>
    /// Add 1 to the counter for a level
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
	public static void LevelCounter( string key )
    {
		LevelCounter(key, 1);
    }
	
    /// <summary>
    /// Add 'value' to the counter for a level
    /// </summary>
	public static void LevelCounter( string key, int value )
    {
		AddToCounter(levelCounterData, key, value);
    }
	
    /// <summary>
    /// Add 1 to the counter for the session
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
    public static void SessionCounter( string key )
    {
        SessionCounter(key, 1);
    }

    /// <summary>
    /// Add 'value' to the counter for the session
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SessionCounter( string key, int value )
    {
        AddToCounter(sessionCounterData, key, value);
    }

    /// <summary>
    /// Add 1 to the key for this level in session analytics
    /// These counters do NOT bucket the result in groups for easy charting.
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
    public static void LevelCounterNoBuckets(string key)
    {
        LevelCounterNoBuckets(key, 1);
    }

    /// <summary>
    /// Add 'value' to the key for this level in the session analytics
    /// These counters do NOT bucket the result in groups for easy charting.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
	public static void LevelCounterNoBuckets( string key, int value )
    {
		AddToCounter(levelCounterDataNoBuckets, key, value);
    }

    /// <summary>
    /// Add 1 to the key for the session in session analytics
    /// These counters do NOT bucket the result in groups for easy charting.
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
    public static void SessionCounterNoBuckets(string key)
    {
        SessionCounterNoBuckets(key, 1);
    }

    /// <summary>
    /// Add 'value' to the key for the session in session analytics
    /// These counters do NOT bucket the result in groups for easy charting.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SessionCounterNoBuckets(string key, int value)
    {
        AddToCounter(sessionCounterDataNoBuckets, key, value);
    }

    private static void AddToCounter(Dictionary<string, int> counters, string key, int value)
    {
        int count;
        counters.TryGetValue(key, out count);
        counters[key] = count + value;
    }

    /// <summary>
    /// Adds an event to be reported in Flurry, specific to the current level
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
    /// <param name="value">Data associated with the session event, e.g. from which menu were we opened?</param>
	public static void LevelEvent( string key, string value )
    {
		levelData[key] = value;
    }
	
    /// <summary>
    /// Adds an event to be reported in Flurry, specific to the whole session (each session is a unique row in Flurry)
    /// </summary>
    /// <param name="key">The event to track, e.g. OpenMenu</param>
    /// <param name="value">Data associated with the session event, e.g. from which menu were we opened?</param>
	public static void SessionEvent( string key, string value )
    {
		sessionData[key] = value;
    }

    /// <summary>
    /// Adds fuse parameters to submit.
    /// </summary>
    /// <param name="key">Key.</param>
    public static void FuseParameter( string key, string val )
    {
		fuseLevelParameterData[key] = val;
	}

    /// <summary>
    /// Adds fuse level event.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="val">Value.</param>
	public static void FuseLevelEvent(string key, object val)
	{
        // fuseLevelData is made by Start and cleared at each level's start; a key repeated within a
        // level keeps the latest value. val may be any object and is boxed if it is a value type.
        fuseLevelData[key] = val;
    }

    /// <summary>
    /// Sends the session to flurry
    /// </summary>
    public static void ReportSession()
    {
		// Always passes true for StartSessionImmediately.
		ReportSession(true);
    }

    public static void ReportSession( bool StartSessionImmediately )
    {
		Analytics.Event("Session", Summary(sessionData, sessionCounterData, sessionCounterDataNoBuckets));
		if (StartSessionImmediately)
		{
			SessionStart();
		}
    }

    /// <summary>
    /// The events, then each bucketed counter as the label of its bucket (e.g. "100-200"), then the exact counters.
    /// </summary>
    private static Dictionary<string, object> Summary(Dictionary<string, object> events, Dictionary<string, int> counters, Dictionary<string, int> exactCounters)
    {
        Dictionary<string, object> summary = new Dictionary<string, object>(events);
        foreach (KeyValuePair<string, int> counter in counters)
        {
            int[] buckets;
            if (!counterBuckets.TryGetValue(counter.Key, out buckets))
            {
                buckets = defaultBuckets;
            }
            summary[counter.Key] = BucketLabel(counter.Value, buckets);
        }
        foreach (KeyValuePair<string, int> counter in exactCounters)
        {
            summary[counter.Key] = counter.Value;
        }
        return summary;
    }

    /// <summary>
    /// The ascending thresholds the count lies between ("100-200" for 150), or the last and up ("10000+").
    /// </summary>
    private static string BucketLabel(int count, int[] buckets)
    {
        int low = 0;
        foreach (int bucket in buckets)
        {
            if (count < bucket)
            {
                return low + "-" + bucket;
            }
            low = bucket;
        }
        return low + "+";
    }
    
    /// <summary>
    /// If our level report has already been sent (on pause) or has not yet been sent, send it / send it again (with an updated suffix)
    /// </summary>
    /// <param name="suffix">Suffix.</param>
	public static void ReportLevelDelayed(string suffix)
	{
		Analytics.Event("Level" + suffix, Summary(levelData, levelCounterData, levelCounterDataNoBuckets));
		Dictionary<string, object> fuseData = new Dictionary<string, object>(fuseLevelData);
		foreach (KeyValuePair<string, string> parameter in fuseLevelParameterData)
		{
			fuseData[parameter.Key] = parameter.Value;
		}
		Analytics.FuseEvent("Level" + suffix, fuseData);
    }

    /// <summary>
    /// Reports the level once for initial enter.
    /// </summary>
    public static void ReportLevel()
    {
        // Passes an empty string, so this form reports with no suffix.
        ReportLevel("");
    }

    /// <summary>
    /// Reports the level for enter and LevelDidPause string.
    /// </summary>
    /// <param name="suffix">Suffix.</param>
    public static void ReportLevel(string suffix)
    {
        ReportLevelDelayed(suffix);
        LevelStart();
    }

    /// <summary>
    /// When we receive application quit, so that we can finalize the session.
    /// </summary>
    public void OnApplicationQuit()
    {
        ReportLevel("DidQuit");
        ReportSession(false);
        Analytics.PauseOrExit();
    }
	
	/// <summary>
	/// Raises the application pause event.
	/// 
	/// We need to set our session back up if we lose focus and come back,
	/// since we specifically kill it when we hit pause.
	/// </summary>
	/// <param name="paused">If set to <c>true</c> paused.</param>
	private void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			ReportLevelDelayed("DidPause");
			ReportSession(false);
			Analytics.PauseOrExit();
			pauseTime = Time.realtimeSinceStartup;
		}
		else
		{
			Analytics.Resume();
			if (Time.realtimeSinceStartup - pauseTime > sessionIdleTimeLimit)
			{
				SessionStart();
			}
		}
	}

    /// <summary>
    /// Logs a social network event
    /// </summary>
    /// <param name="type">The type of event shared (Tumblr, Twitter)</param>
    /// <param name="key">The arugment for the event</param>
    /// <param name="val">additional data about the event</param>
    public static void SendSocialEvent(SocialEventType type, string key, string val)
    {
        SendSocialEvent(type.ToString() + key, val);
    }

    /// <summary>
    /// Sends a social event to flurry
    /// </summary>
    private static void SendSocialEvent(string key, string val)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters[key] = val;
        Analytics.Event("Social", parameters);
    }
	
	public void ShowFuseAd()
	{
		if (Analytics.fuseAddAvailable)
		{
			FuseAPI.ShowAd();
			Analytics.addShown = true;
		}
	}
    #endregion
}
