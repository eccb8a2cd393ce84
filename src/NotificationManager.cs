using UnityEngine;

/// <summary>
/// Notification manager.\n
/// A notification manager is a dialog manager that auto-dismisses and keeps a queue running.  Opened by OpenDialog("Notification", 0);\n
/// A dialog will remain opened for 1 second by default.  TEMP.\n
/// </summary>
public class NotificationManager : DialogManagerBase
{
	/// <summary>
	/// The currently active notification
	/// </summary>
	protected DialogData currentNotification;
	
	/// <summary>
	/// The notification time.  This dialog will stay active for this number of seconds
	/// </summary>
	public float NotificationTime;
	
	/// <summary>
	/// A counter that is incremeneted by deltatime every frame to keep track of how long a dialog has been opened.
	/// </summary>
	private float currentNotificationTime = 0;
	
	/// <summary>
	/// Queues a notification showing the given message on the scene's notification manager.
	/// </summary>
	public static void RequestNotification(string message)
	{
		System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
		data["message"] = message;
		((NotificationManager)FindObjectOfType(typeof(NotificationManager))).OpenDialogByName("Notification", data);
	}
	
	// Update is called once per frame
	private void Update()
	{
		if (activeDialog == null)
			return;
		if (currentNotification != activeDialog)
		{
			currentNotification = activeDialog;
			currentNotificationTime = 0;
		}
		currentNotificationTime += Time.deltaTime;
		if (currentNotificationTime >= NotificationTime)
			CloseDialog(false);
	}
}
