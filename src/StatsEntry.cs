#pragma warning disable 414
using System;
using UnityEngine;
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

	}
}
#pragma warning restore 219, 414
