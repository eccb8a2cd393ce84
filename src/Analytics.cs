/*
 * Static analytics entry points: markers for app open and close, crash detection, startup for
 * several backing services, pause and resume, and Event, FuseEvent and Screen calls for sending
 * events. The short FuseEvent overloads all reuse one static LogParams dictionary, clearing and
 * refilling it before passing it to the dictionary overload, so its contents change on every such
 * call. The flags, the log throttle dictionary with its count, and Squelch are static as well, so
 * all callers share them for the life of the process.
 */
using System.Collections.Generic;
using Do.Universal;
using UnityEngine;

/// <summary>
/// This is an abstract interface that all analytics interfaces inherit from so we 
/// can have multiple interfaces under one consistent and generic interface.
/// </summary>
public class Analytics
{
    private const string SuccessfullyClosed = "SuccessfullyClosed";
    private const string crashCount = "CrashCount";

    /// <summary>
    /// Public static flags, all starting false, that any code can read or change.
    /// </summary>
    public static bool fuseStarted = false;
    public static bool fuseAddAvailable = false;
    public static bool addShown = false;

    /// <summary>
    /// Both start null; google holds a GoogleBinding once one is assigned.
    /// </summary>
    static Dictionary<string, object> data;
    static GoogleBinding google = null;
	
	/// <summary>
	/// Created when the type is initialized, so it exists before the first logged message; logCount
	/// starts at 0.
	/// </summary>
	static Dictionary<string, int> LogThrottler = new Dictionary<string, int>();
	static int logCount;
	
    /// <summary>
    /// Shared scratch dictionary for the short FuseEvent overloads; calls from two threads at once
    /// would overwrite each other's entries.
    /// </summary>
    static Dictionary<string, object> LogParams = new Dictionary<string, object>();

    /// <summary>
    /// Starts false.
    /// </summary>
    static bool Squelch = false;

    /// <summary>
    /// Formerly SetCrashRelated, it is used to be sure we'll get a chance to send our session
    /// data before the user closes our app.
    /// </summary>
    public static void SetClosed()
    {
        PlayerPrefs.SetInt(SuccessfullyClosed, 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Use this method for sending events to valuable backing services like flurry.
    /// </summary>
    public static void SetOpen()
    {
        PlayerPrefs.SetInt(SuccessfullyClosed, 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Code for attempting to detect a crash.  We compute when a game starts, and we predict when it won't end.
    /// If the events are too close together, we assume it was a crash.
    /// </summary>
    public static void DetectCrash()
    {
        // The marker is 0 while a run is open, so a last run that never closed left it at 0.
        if (PlayerPrefs.GetInt(SuccessfullyClosed, 1) == 0)
        {
            PlayerPrefs.SetInt(crashCount, PlayerPrefs.GetInt(crashCount) + 1);
            Event("Crash");
        }
        SetOpen();
    }

    /// <summary>
    /// Starts the local analytics suite
    /// </summary>
    public static void StartLocalytics()
    {
        LocalyticsSession.Open(Debug.isDebugBuild ? MasterObject._build.debugLocalyticsID : MasterObject._build.localyticsID);
    }

    /// <summary>
    /// Startup for google analytics
    /// </summary>
    public static void StartGoogle()
    {
        google = new GoogleBinding();
        google.StartSession(MasterObject._build.googleID, MasterObject._build.googleDomainName);
    }

    /// <summary>
    /// Event on session start to send the history payload to Flurry.
    /// </summary>
    private static void SessionStartReceived()
    {
        fuseStarted = true;
        FuseAPI.CheckAdAvailable();
    }

    /// <summary>
    /// Determines whether ads are available.
    /// </summary>
    /// <param name='available'>
    /// Available.
    /// </param>
    /// <param name='error'>
    /// Error.
    /// </param>
    private static void AdAvailabilityResponse(int available, int error)
    {
        fuseAddAvailable = (available == 1 && error == 0);
    }


    /// <summary>
    /// Starts our great fuse interface.  We like our fuse :)
    /// </summary>
    public static void StartFuse()
    {
        FuseAPI.SessionStartReceived += SessionStartReceived;
        FuseAPI.AdAvailabilityResponse += AdAvailabilityResponse;
        FuseAPI.StartSession(Debug.isDebugBuild ? MasterObject._build.fuseAPIKeyDebug : MasterObject._build.fuseAPIKeyRelease);
    }

    /// <summary>
    /// When pause or an exit occurs, send the session start event to stop the session.
    /// </summary>
    public static void PauseOrExit()
    {
        LocalyticsSession.Close();
        SetClosed();
    }

    /// <summary>
    /// Resume analytics backing services if they are paused or stopped for any reason.
    /// </summary>
    public static void Resume()
    {
        StartLocalytics();
        SetOpen();
    }

    #region Events for analytic trackers

    /// <summary>
    /// Accepts a single string parameter, where the first 255 characters are sent to Flurry.
    /// </summary>
    /// <param name="eventName">Event.</param> 
    public static void Event(string eventName)
    {
        Event(eventName, new Dictionary<string, object>());
    }
    
    public static void Event(string eventName, Dictionary<string, object> parameters )
    {
        if (eventName.Length > 255)
        {
            eventName = eventName.Substring(0, 255);
        }
        FlurryAgent.LogEvent(eventName, parameters);
        LocalyticsSession.TagEvent(eventName, parameters);
        if (google != null)
        {
            google.TagEventWithAttributes(eventName, parameters);
        }
    }



    /// <summary>
    /// For the Analytics Fuse if we need it.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    public static void FuseEvent( string eventName )
    {
        // Clear must come first, because Add throws ArgumentException for a key already present,
        // which would happen on the second call without it. The Dummy entry gives the event
        // exactly one parameter.
        LogParams.Clear();
        LogParams.Add("Dummy", true);

        // The same static dictionary is passed on, so a receiver that keeps it will see its
        // contents replaced at the next short FuseEvent call.
        FuseEvent( eventName, LogParams );
    }
    
    /// <summary>
    /// Posts a message to the analytics service.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    public static void FuseEvent(string eventName, string paramName, string paramValue)
    {
        // Clearing drops entries from earlier calls, so FuseEvent("Start", "Level", "3") forwards
        // exactly {Level: "3"}. A null paramName makes Add throw ArgumentNullException.
        LogParams.Clear();
        LogParams.Add(paramName, paramValue);

        FuseEvent(eventName, LogParams);
    }
    
    public static void FuseEvent(string eventName, Dictionary<string, object> parameters)
    {
        if (fuseStarted)
        {
            FuseAPI.RegisterEvent(eventName, parameters);
        }
    }
    
    /// <summary>
    /// Fuse event with param and variables and a timer, etc.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="paramName">Parameter name.</param>
    /// <param name="paramValue">Parameter value.</param>
    /// <param name="variables">Variables.</param>
    public static void FuseEvent(string eventName, string paramName, string paramValue, Dictionary<string, object> variables)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>(variables);
        parameters[paramName] = paramValue;
        FuseEvent(eventName, parameters);
    }
    
    /// <summary>
    /// Fuse event with param where you specify the timer.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="paramName">Parameter name.</param>
    /// <param name="paramValue">Parameter value.</param>
    /// <param name="variableName">Variable name.</param>
    /// <param name="variableValue">Variable value.</param>
    public static void FuseEvent(string eventName, string paramName, string paramValue, string variableName, double variableValue)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters[paramName] = paramValue;
        parameters[variableName] = variableValue;
        FuseEvent(eventName, parameters);
    }


    /// <summary>
    /// Event the specified what and data.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="dataStuff">Data stuff.</param>
    public static void Event(string eventName, string dataStuff)
    {
        data = new Dictionary<string, object>();
        data["Data"] = dataStuff;
        Event(eventName, data);
    }
    
    /// <summary>
    /// Spot for sectioning off pages in our app that we feel is important.
    /// </summary>
    /// <param name="screenName">Screen name.</param>
    public static void Screen(string screenName)
    {
        LocalyticsSession.TagScreen(screenName);
    }

    #endregion

	/// <summary>
	/// The parameters match Unity's Application.LogCallback delegate, so the method can be
	/// registered with Application.logMessageReceived.
	/// </summary>
	internal static void HandleLog(string logString, string stackTrace,
									LogType type)
	{
		if (Squelch || (type != LogType.Error && type != LogType.Exception))
		{
			return;
		}
		// Each message is sent the first time only; later repeats are counted.
		int repeats;
		bool seen = LogThrottler.TryGetValue(logString, out repeats);
		LogThrottler[logString] = repeats + 1;
		if (seen)
		{
			return;
		}
		logCount++;
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		parameters["Message"] = logString;
		parameters["StackTrace"] = stackTrace;
		parameters["Count"] = logCount;
		Event("Error", parameters);
	}
	
    public static void SetGoogleCookieFromPlayerPrefs(int numPlays, long firstTimePlayed, long lastTimePlayed)
    {
        google.NumPlays = numPlays;
        google.TimeFirstPlayed = firstTimePlayed;
        google.TimeLastPlayed = lastTimePlayed;
    }
    
    public static void ErrorDialogOK(MUIElement element)
    {
        DialogManager.Close(element);
    }
    
    public static void ErrorDialogCancel(MUIElement element)
    {
        Squelch = true;
        DialogManager.Close(element);
    }
}
