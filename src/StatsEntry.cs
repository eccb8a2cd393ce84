/*
 * Defines a stats row that shows two player stats side by side, each with a localized heading and
 * the value that PlayerProfile.stats holds under the stat's enum name.
 */
#pragma warning disable 414
using System;
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 219, 414

[Serializable]
public class StatsEntry : ListEntryData
{
	[DefaultNameField]
	public Stat left_stat;
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef left_headingEntry;
	public Stat right_stat;
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef right_headingEntry;
	
	protected override Transform CreateIfValid()
	{
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		// Values are looked up by Stat.ToString(), so renaming an enum member changes the key that
		// is read.
		Util.DoReplacements(t, new Dictionary<string, object> {
			{ "left_heading", left_headingEntry.GetData<LocalizedStringEntry>() }, { "left_value", PlayerProfile.stats.GetIntValue(left_stat.ToString(), false).ToString() },
			{ "right_heading", right_headingEntry.GetData<LocalizedStringEntry>() }, { "right_value", PlayerProfile.stats.GetIntValue(right_stat.ToString(), false).ToString() } });
	}
}
#pragma warning restore 219, 414
