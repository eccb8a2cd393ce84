#pragma warning disable 414
using System;
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 219, 414

[Serializable]
public class MapEntry : ListEntryData
{
	[DefaultNameField]
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef name;

	public int mapOrder = 0;
	
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef description;

	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef unlock;
	
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef rule_scroll_to;
	
	[RequireType(typeof(LocalizedStringEntry))]	
	public ManagedEntryRef unlock_name;	
	
	[RequireType(typeof(Texture2D))]
	public AssetManagerRef imageBG;	

	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef unlock_standard_easy;
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef unlock_hard_lines;
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef unlock_ladder;
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef unlock_tournament;
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef unlock_daily;

	[RequireType(typeof(TrickEventEntry))]
	public ManagedEntryRef[] events_ladder;
	[RequireType(typeof(TrickEventEntry))]
	public ManagedEntryRef[] events_tournament;
	[RequireType(typeof(TrickEventEntry))]
	public ManagedEntryRef[] events_procedural;

	public int reward_for_unlock;
	public int reward_for_completion;
	
	public int stat_medium_max = 14;
	public int stat_medium_min = 8;
	public int stat_hard_max = 30;
	public int stat_hard_min = 15;
	
	
	
	public bool comingSoon = false;
	
	internal bool isImpossible = false;
	
	public class LeaderboardEntry
	{
		public string facebookId;
		
		public PlayerIOClientDBManager.LeaderboardScore scoreRecord;

		public Texture2D profilePicture = null;
		
		public int rank = 0;

		public LeaderboardEntry ()
		{
		}

		public LeaderboardEntry (string fbId)
		{
			facebookId = fbId;
		}
	}
	public string playerIOLeaderboardId;
	
	Dictionary<string, MUITextureAsset> eventIconDict = new Dictionary<string, MUITextureAsset>();
	
	private void GetEventIcons(Transform parent)
	{
		
	}
	
	internal TrickEventEntry weeklyLadderEvent = null;
	internal bool hasGlobalLeaderboard = false;
	internal bool hasFriendsLeaderboard = false;
	
	private Dictionary<string, MUITextureAsset> weeklyLadderIcons = new Dictionary<string, MUITextureAsset>();
	
	LeaderboardEntry playerLeaderboardScore = new LeaderboardEntry();
	LeaderboardEntry leaderLeaderboardScore = new LeaderboardEntry();
	List<LeaderboardEntry> topLeaderboardScores = new List<LeaderboardEntry>();
	List<LeaderboardEntry> friendsLeaderboardScores = new List<LeaderboardEntry>();
	
	bool gettingPlayerLeadderboardScore = false;
	bool gettingGlobalLeaderboard = false;
	bool gettingFriendsLeaderboard = false;
	
	protected override Transform CreateIfValid()
	{
		if (isImpossible)
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
	}
	
	public void PlayGameClicked(MUIElement element)
	{
	
	}
	
	void BuyPlatinumTuneUp(MUIElement elem)
	{

	}

	void Dummy(MUIElement elem)
	{

	}
	
	void StartGame(MUIElement elem)
	{

	}

	void UnlockLocation(MUIElement elem)
	{

	}

	public static void GrindSessionEventClicked(MUIElement element)
	{
	

	}

	public static void DownloadClicked(MUIElement element)
	{
	
	}

	public static void DailyClicked(MUIElement element)
	{

	}

	public static void LadderClicked(MUIElement element)
	{

	}

	public static void TournamentClicked(MUIElement element)
	{
	

	}


	public static void StandardClicked(MUIElement element)
	{

	}
	
	public static void MechanicClicked(MUIElement element)
	{

	}
	
	public void WeeklyLadderClicked(MUIElement element)
	{
	
	}
	
	
	public void WeeklyLadderGlobalClicked(MUIElement element)
	{
	
	}
	
	public void WeeklyLadderFriendsClicked(MUIElement element)
	{
	
	}
	
	private void GetPlayerLeaderboardScore()
	{
	
	}
	
	public void FinishedPlayerLeaderboard(MUIElement element = null)
	{
	
	}

	private void GetGlobalLeaderboardScores(long playerScore)
	{
	
	}
	
	public void FinishedGlobalLeaderboard(MUIElement element = null)
	{
	
	}
	
	private void GetFriendsLeaderboard()
	{
	
	}
	
	public void FinishedFriendsLeaderboard(MUIElement element = null)
	{
	
	}

	private void InviteFacebookFriends(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
