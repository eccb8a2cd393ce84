using System;
using System.Collections.Generic;

/// <summary>
/// Listens on one modal popup queue: it notes each message it is sent, then lets the sender go on.
/// </summary>
public class PopupListener
{
	public List<string> messages = new List<string>();

	public void ReceiveMessage(object sender, string message, Action then)
	{
		messages.Add(message);
		then();
	}
}
