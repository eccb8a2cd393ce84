using System;
using UnityEngine;

/// <summary>
///  A localNotificationManager is a saveable class that is in charge of request for the scheduling of local notifications on both platforms as well as cancelling.
/// </summary>
// how to use:
// add this class to masterobject manager array
// call CreateNotification
//
public class LocalNotificationManager : Saveable
{	
    public static event Action NotificationCreators = null;

    public override void Init()
	{
		ClearNotifications();
	}

	/// <summary>
	/// This is used on both platforms to schedule local notifications to fire after a period of time 
	/// </summary>
	public void CreateNotification(string title, string body, float secondsFromNow)
	{
		LocalNotifications.Schedule(title, body, DateTime.Now.AddSeconds(secondsFromNow));
	}

	/// <summary>
	/// This is used to cancel all pending notification alerts that you have requested before they fire
	/// </summary>
	public void ClearNotifications()
	{
		LocalNotifications.CancelAll();
	}
	
	// Used to set and cancel notifications as necessary when the app goes/comes back into focus.
	private void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			SetupNotifications();
		}
		else
		{
			ClearNotifications();
		}
	}
	
	// Used to set and cancel notifications as necessary when the app is closed completely.
	private void OnApplicationQuit()
	{
		SetupNotifications();
	}
	
	private void SetupNotifications()
	{
		ClearNotifications();
		if (NotificationCreators != null)
		{
			NotificationCreators();
		}
	}
}
