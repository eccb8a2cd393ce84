/*
 * Holds the data for an info dialog: a localized title, body, and ok and cancel labels, an icon
 * and an alternative icon, and a localized icon description that also names the entry.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414

[Serializable]
public class DialogInfoEntry : ManagedEntry
{
	[RequireType(typeof(LocalizedStringEntry))]
	[DefaultNameField]
	public ManagedEntryRef iconDescription;

	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef icon;
	
	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef icon_alt;

	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef title;

	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef body;

	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef ok;

	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef cancel;
	
}
#pragma warning restore 219, 414
