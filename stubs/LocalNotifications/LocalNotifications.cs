// Stand-in for the OS local notifications (iOS and Android): no OS here; each scheduled notification is logged and
// kept in scheduled, with the time it would fire, until all are cancelled.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotifications
{
	public class Notification
	{
		public string title;
		public string body;
		public DateTime fireDate;
	}

	public static readonly List<Notification> scheduled = new List<Notification>();

	public static void Schedule(string title, string body, DateTime fireDate)
	{
		Debug.Log("Local notification: '" + title + "' at " + fireDate);
		scheduled.Add(new Notification { title = title, body = body, fireDate = fireDate });
	}

	public static void CancelAll()
	{
		scheduled.Clear();
	}
}
