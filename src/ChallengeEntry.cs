#pragma warning disable 414
using System;
using UnityEngine;

#pragma warning disable 219, 414

[Serializable]
public class ChallengeEntry : ListEntryData
{	
	[DefaultNameField]
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef headingEntry;
	
	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef icon;
	public int requiredScore = 0;
	
	public ChallengeType type;
	public string achievementID_apple = "";
	
	[RequireType(typeof(LocalizedStringEntry))]
	public ManagedEntryRef descriptionIncompleteEntry;
	[RequireType(typeof(LocalizedStringEntry))]
	public ManagedEntryRef descriptionCompleteEntry;
	
	public override void Refresh(Transform t)
	{
	}
}

[Serializable]
public class ChallengeData
{
	public ChallengeEntry[] entries;
}

[Serializable]
public class ChallengesListData
{
	[RequireType(typeof(ChallengeEntry))]
	public ManagedEntryRef[] entries;
}
#pragma warning restore 219, 414
