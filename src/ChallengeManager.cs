/*
 * Keeps every challenge built from the ChallengeDataWrapper assets, tracks their scores and stores
 * them through the Saveable property store. Init builds the shared static table. AddScore and
 * SetScore change a score by id or by display name; each change sends a SyncChallenges message,
 * raises challengeUpdated, and raises challengeCompleted when the challenge has just become
 * completed. AddDefaults seeds the save table from the current scores and runs Init first if it
 * has not run yet. Load copies stored scores back into the challenges, and Save writes the table.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class ChallengeManager : Saveable
{
	const string SAVE_DATA_KEY = "ChallengeData";
	
	/// <summary>
	/// Static, so every ChallengeManager instance shares one table. The table is keyed by challenge
	/// id, and challengeList keeps the ids in the order the assets were found; every search below
	/// walks that list.
	/// </summary>
	static Dictionary<int, ChallengeEntry> challenges;
	static List<int> challengeList;
	
	public delegate void ChallengeUpdated( ChallengeEntry entry, int score );
	public static event ChallengeUpdated challengeUpdated;
	
	public delegate void ChallengeCompleted( ChallengeEntry entry );
	public static event ChallengeCompleted challengeCompleted;
	
	/// <summary>
	/// Hashtable of challenge id to score. It is null until AddDefaults or Load fills it, and Save
	/// writes nothing while it is null.
	/// </summary>
	public static Hashtable challengeSaveData = null;
	
	static bool isInitialized = false;
	
	/// <summary>
	/// Rebuilds both collections from scratch and drops any save table. Two assets with the same id
	/// make Dictionary.Add throw, which stops Init before isInitialized is set.
	/// </summary>
	public override void Init()
	{
		challengeSaveData = null;
		challengeList = new List<int>();
		challenges = new Dictionary<int, ChallengeEntry>();
		foreach( ChallengeDataWrapper dataEntry in
			AssetManager.Instance().FindObjectsOfType( typeof( ChallengeDataWrapper ) ) )
		{
			ChallengeData data = dataEntry.data;
			ChallengeEntry challenge = new ChallengeEntry( data.id, data.displayName, data.preConditionId, data.currencyType, data.currencyReward, data.goal );
			challenges.Add( challenge.id, challenge );
			challengeList.Add( challenge.id );
		}
		
		
		isInitialized = true;
	}
	
	/// <summary>
	/// Looks the id up through TryGetValue, so an unknown id gives the type's default value instead
	/// of throwing.
	/// </summary>
	public static ChallengeEntry GetChallenge( int id )
	{
		ChallengeEntry challenge;
		challenges.TryGetValue( id, out challenge );
		return challenge;
	}
	
	/// <summary>
	/// Counts only challenges whose IsAvailable is true. A completed challenge that is not
	/// available adds to neither total.
	/// </summary>
	public void GetStatus( out int numberOfChallenges, out int numberComplete )
	{
		numberOfChallenges = 0;
		numberComplete = 0;
		foreach( int key in challengeList )
		{
			if( challenges[key].IsAvailable() )
			{
				numberOfChallenges++;
				if( challenges[key].IsCompleted() )
					numberComplete++;
			}
		}
	}
	
	/// <summary>
	/// Forwards to AddScore(int, int) using the first challenge whose display name matches. If no
	/// name matches, nothing changes and no event is raised.
	/// </summary>
	public void AddScore( string displayName, int deltaScore )
	{
		foreach( int key in challengeList )
		{
			if( challenges[key].displayName == displayName )
			{
				AddScore( key, deltaScore );
				return;
			}
		}
	}
	
	/// <summary>
	/// Adds deltaScore to the current score. For example, a score of 40 with a delta of 15 is
	/// updated to 55. An unavailable challenge is skipped silently. wasCompleted is read before the
	/// update, so challengeCompleted fires only on the change from incomplete to complete, never
	/// again for a challenge that was already done.
	/// </summary>
	public void AddScore( int id, int deltaScore )
	{
		foreach( int key in challengeList )
		{
			if( challenges[key].id == id )
			{
				if( challenges[key].IsAvailable() )
				{
					bool wasCompleted = challenges[key].IsCompleted();
					challenges[key].UpdateScore( challenges[key].score + deltaScore );
					MessageAll( "PlayerProfile", "SyncChallenges", RemoteSyncCallback );
					if( challengeUpdated != null )
						challengeUpdated( challenges[key], challenges[key].score );
					if( !wasCompleted && challenges[key].IsCompleted() && challengeCompleted != null )
						challengeCompleted( challenges[key] );
				}
				return;
			}
		}
	}
	
	/// <summary>
	/// Same first-match-by-name lookup as the AddScore overload, and likewise does nothing when no
	/// name matches.
	/// </summary>
	public void SetScore( string displayName, int newScore )
	{
		foreach( int key in challengeList )
		{
			if( challenges[key].displayName == displayName )
			{
				SetScore( key, newScore );
				return;
			}
		}
	}
	
	/// <summary>
	/// Replaces the score outright, with the same availability check, sync message and events as
	/// AddScore. Lowering the score of a completed challenge never raises challengeCompleted.
	/// </summary>
	public void SetScore( int id, int newScore )
	{
		foreach( int key in challengeList )
		{
			if( challenges[key].id == id )
			{
				if( challenges[key].IsAvailable() )
				{
					bool wasCompleted = challenges[key].IsCompleted();
					challenges[key].UpdateScore( newScore );
					MessageAll( "PlayerProfile", "SyncChallenges", RemoteSyncCallback );
					if( challengeUpdated != null )
						challengeUpdated( challenges[key], challenges[key].score );
					if( !wasCompleted && challenges[key].IsCompleted() && challengeCompleted != null )
						challengeCompleted( challenges[key] );
				}
				return;
			}
		}
	}
	
	/// <summary>
	/// The keys come from challengeList, which Init fills in step with the dictionary, so
	/// Hashtable.Add never meets a duplicate key here.
	/// </summary>
	public override void AddDefaults()
	{
		if( !isInitialized )
			Init();
		challengeSaveData = new Hashtable();
		
		foreach( int key in challengeList ){
			challengeSaveData.Add( key, challenges[key].score );
		}
	}
	
	public override void Save()
	{
		if( challengeSaveData != null )
			SetProperty( SAVE_DATA_KEY, challengeSaveData );
	}
	
	/// <summary>
	/// Defaults are built first, so a player with no stored entry still gets a table for Save. A
	/// stored table replaces the defaults. Any challenge id missing from it is logged as an error
	/// and keeps its current score. Each stored value is unboxed with an int cast.
	/// </summary>
	public override void Load()
	{
		if( challengeSaveData == null )
			AddDefaults();
		
		if( playerDataProps.ContainsKey( SAVE_DATA_KEY ) )
		{
			challengeSaveData = playerDataProps[SAVE_DATA_KEY] as Hashtable;
			foreach( int key in challengeList ){
				if( challengeSaveData.ContainsKey( key ) )
					challenges[key].UpdateScore( (int)challengeSaveData[key] );
				else
					Debug.LogError( "Can't load challenge data for key " + key );
			}
		}
	}
	
	void RemoteSyncCallback()
	{
		Debug.Log( "Challenges synced" );
	}
}
