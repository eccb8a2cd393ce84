using System;

/// <summary>
/// Listens on one modal popup queue: no popup waits in it, so the sender goes on at once.
/// </summary>
public class PopupListener
{
	public void ReceiveMessage(object sender, string message, Action then)
	{
		then();
	}
}
