/*
 * Base class for an inbox message. It holds raw message bytes, and its virtual setup and click
 * hooks do nothing here.
 */
using System.Collections;
using UnityEngine;

public class InboxElement
{
	internal byte[] messageData;

	public InboxElement()
	{
	}

	public virtual void Initialize(Hashtable message_hash)
	{
	}

	public virtual void InitializeFromString(string message_string)
	{
	}

	public virtual void ClickCallback(int message_index)
	{
	}
}
