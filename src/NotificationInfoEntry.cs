/*
 * Holds a notification's localized heading, which also names the entry, and its localized details.
 */
using System;

#pragma warning disable 219, 414
[Serializable]
public class NotificationInfoEntry : ManagedEntry
{
	[DefaultNameField]
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef heading;
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef details;
}
#pragma warning restore 219, 414
