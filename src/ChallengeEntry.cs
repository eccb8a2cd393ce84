/*
 * Defines a challenge list row. Its score counts toward requiredScore, and it is offered only once
 * its precondition challenge is completed. Refresh fills the heading, icon, "score/goal" progress,
 * completion flag and a description chosen by completion. UpdateScore caps the score at the goal
 * and copies it into ChallengeManager.challengeSaveData under the challenge id. ChallengeData and
 * ChallengesListData are serializable containers for challenges and references to them.
 */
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
	
	public int preConditionId;
	public int currencyType;
	public int currencyReward;
	
	/// <summary>
	/// Runtime progress that is not saved with the entry data; UpdateScore writes it, and
	/// IsCompleted and the progress text read it.
	/// </summary>
	[NonSerialized]
	public int score;
	
	public ChallengeEntry()
	{
	}
	
	public ChallengeEntry( int idIn, string displayNameIn, int preConditionIdIn, int currencyTypeIn, int currencyRewardIn, int goal )
	{
		id = idIn;
		displayName = displayNameIn;
		preConditionId = preConditionIdIn;
		currencyType = currencyTypeIn;
		currencyReward = currencyRewardIn;
		requiredScore = goal;
	}
	
	// available once the precondition challenge is completed, or when there is none
	public bool IsAvailable()
	{
		ChallengeEntry preCondition = ChallengeManager.GetChallenge( preConditionId );
		return preCondition == null || preCondition.IsCompleted();
	}
	
	public bool IsCompleted()
	{
		return score >= requiredScore;
	}
	
	public void UpdateScore( int newScore )
	{
		// Capping keeps the progress from showing past the goal: newScore 15 with requiredScore 10
		// stores 10 and shows "10/10". With requiredScore 0, the starting score of 0 already
		// counts as completed.
		score = Math.Min( newScore, requiredScore );
		// The save table is written only when it exists, so a score set before it is loaded stays
		// in memory only.
		if( ChallengeManager.challengeSaveData != null )
			ChallengeManager.challengeSaveData[id] = score;
	}
	
	protected override Transform CreateIfValid()
	{
		// Returns no row while the challenge is locked behind its precondition.
		if( !IsAvailable() )
			return null;
		return new GameObject( displayName ).transform;
	}
	
	public override void Refresh(Transform t)
	{
		Util.DoReplacements( t, new System.Collections.Generic.Dictionary<string, object> {
			{ "heading", headingEntry.GetData<LocalizedStringEntry>() }, { "icon", icon.Get<Texture2D>() },
			{ "progress", score + "/" + requiredScore }, { "completed", IsCompleted() },
			{ "description", ( IsCompleted() ? descriptionCompleteEntry : descriptionIncompleteEntry ).GetData<LocalizedStringEntry>() } } );
	}
}

[Serializable]
public class ChallengeData
{
	public ChallengeEntry[] entries;
	
	// one challenge per ChallengeDataWrapper, as ChallengeManager.Init reads it
	public int id;
	public string displayName;
	public int preConditionId;
	public int currencyType;
	public int currencyReward;
	public int goal;
}

[Serializable]
public class ChallengesListData
{
	[RequireType(typeof(ChallengeEntry))]
	public ManagedEntryRef[] entries;
}
#pragma warning restore 219, 414
