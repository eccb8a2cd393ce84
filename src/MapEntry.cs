/*
 * Defines a map row in the location list. Refresh shows the map's texts, image and lock state and
 * wires a button for each action: play, unlock for cash, platinum tune-up, download, one button
 * per game mode, and the weekly-ladder leaderboard buttons. A mode button is live only once its
 * ProgressionEntry rule is met. Each mode button sets GameManager's map type and game mode and
 * then goes to this map's level. Leaderboard requests go to the leaderboard database, and their
 * callbacks store the player's score, the ranked nearby scores or the friends' scores in the
 * fields that Refresh reads.
 */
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
	
	/// <summary>
	/// When set, no row is made for this map.
	/// </summary>
	internal bool isImpossible = false;
	
	/// <summary>
	/// One leaderboard line: the account key, its score record, a picture slot, and a rank starting
	/// at 1 that Ranked assigns.
	/// </summary>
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
		// Walks the ladder, tournament and procedural events in that order, treating a null array
		// as empty. The icons are keyed by event display name, so a later event with the same name
		// overwrites an earlier icon.
		foreach( ManagedEntryRef[] events in new ManagedEntryRef[][] { events_ladder, events_tournament, events_procedural } )
		{
			foreach( ManagedEntryRef eventRef in events ?? new ManagedEntryRef[0] )
			{
				TrickEventEntry trickEvent = eventRef.GetData<TrickEventEntry>();
				eventIconDict[trickEvent.displayName] = trickEvent.icon.Get<MUITextureAsset>();
			}
		}
	}
	
	// a rule is met by default, in debug, or once the player holds it: unlocks are kept in the inventory
	internal static bool IsUnlocked(ManagedEntryRef rule)
	{
		ProgressionEntry entry = rule == null ? null : rule.GetData<ProgressionEntry>();
		// The checks short-circuit, so the inventory is consulted only for a rule that is neither
		// complete by default nor debug-complete. The item counted is the rule entry's own id.
		return entry == null || entry.completeByDefault || entry.debug_complete || ((InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager))).GetItemCount(entry.id) > 0;
	}
	
	// a mode's button: its callback once its rule is met, else disabled
	object ModeButton(MUICallback callback, ManagedEntryRef rule)
	{
		// Returns button data carrying this map when the rule is met, and the bool true otherwise.
		return IsUnlocked(rule) ? (object)new MUIButton.ButtonReplacementData(callback, this) : true;
	}
	
	/// <summary>
	/// The map type and game mode are global and stay set after the game starts. The map comes from
	/// the button's customData, which lets these static callbacks serve any row.
	/// </summary>
	static void Play(MUIElement element, MapType type, GameMode mode)
	{
		GameManager.mapType = type;
		GameManager.gameMode = mode;
		((MapEntry)element.customData).StartGame(element);
	}
	
	static List<LeaderboardEntry> Ranked(List<PlayerIOClientDBManager.LeaderboardScore> scores)
	{
		List<LeaderboardEntry> entries = new List<LeaderboardEntry>();
		foreach( PlayerIOClientDBManager.LeaderboardScore score in scores )
			entries.Add( new LeaderboardEntry( score.key ) { scoreRecord = score, rank = entries.Count + 1 } );
		return entries;
	}
	
	static PlayerIOClientDBManager Db()
	{
		return (PlayerIOClientDBManager)UnityEngine.Object.FindObjectOfType(typeof(PlayerIOClientDBManager));
	}
	
	internal TrickEventEntry weeklyLadderEvent = null;
	internal bool hasGlobalLeaderboard = false;
	internal bool hasFriendsLeaderboard = false;
	
	private Dictionary<string, MUITextureAsset> weeklyLadderIcons = new Dictionary<string, MUITextureAsset>();
	
	/// <summary>
	/// The leaderboard callbacks fill or replace these; Refresh and WeeklyLadderGlobalClicked read
	/// the player's score record from here.
	/// </summary>
	LeaderboardEntry playerLeaderboardScore = new LeaderboardEntry();
	LeaderboardEntry leaderLeaderboardScore = new LeaderboardEntry();
	List<LeaderboardEntry> topLeaderboardScores = new List<LeaderboardEntry>();
	List<LeaderboardEntry> friendsLeaderboardScores = new List<LeaderboardEntry>();
	
	/// <summary>
	/// True while the matching request is outstanding; each Finished method clears it on success
	/// and on error.
	/// </summary>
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
		GetEventIcons(t);
		Dictionary<string, object> replacements = new Dictionary<string, object> {
			{ "name", name.GetData<LocalizedStringEntry>() }, { "description", description.GetData<LocalizedStringEntry>() },
			{ "image", imageBG.Get<Texture2D>() }, { "comingSoon", comingSoon }, { "locked", !IsUnlocked(unlock) },
			{ "unlock_name", unlock_name.GetData<LocalizedStringEntry>() }, { "reward", reward_for_unlock.ToString() },
			{ "play", new MUIButton.ButtonReplacementData(PlayGameClicked, this) }, { "unlock", new MUIButton.ButtonReplacementData(UnlockLocation, this) },
			{ "platinum", new MUIButton.ButtonReplacementData(BuyPlatinumTuneUp, this) }, { "download", new MUIButton.ButtonReplacementData(DownloadClicked, this) },
			{ "standard", ModeButton(StandardClicked, unlock_standard_easy) }, { "hard", ModeButton(MechanicClicked, unlock_hard_lines) },
			{ "ladder", ModeButton(LadderClicked, unlock_ladder) }, { "tournament", ModeButton(TournamentClicked, unlock_tournament) },
			{ "daily", ModeButton(DailyClicked, unlock_daily) }, { "grind", new MUIButton.ButtonReplacementData(GrindSessionEventClicked, this) },
			{ "weekly", new MUIButton.ButtonReplacementData(WeeklyLadderClicked, this) }, { "weekly_global", new MUIButton.ButtonReplacementData(WeeklyLadderGlobalClicked, this) },
			{ "weekly_friends", new MUIButton.ButtonReplacementData(WeeklyLadderFriendsClicked, this) }, { "invite", new MUIButton.ButtonReplacementData(InviteFacebookFriends, this) },
			{ "player_score", playerLeaderboardScore.scoreRecord.score.ToString() } };
		// Each fetched line becomes "name score" under global0, global1, ... and friend0, friend1,
		// ....
		for( int i = 0; i < topLeaderboardScores.Count; i++ )
			replacements["global" + i] = topLeaderboardScores[i].scoreRecord.name + " " + topLeaderboardScores[i].scoreRecord.score;
		for( int i = 0; i < friendsLeaderboardScores.Count; i++ )
			replacements["friend" + i] = friendsLeaderboardScores[i].scoreRecord.name + " " + friendsLeaderboardScores[i].scoreRecord.score;
		Util.DoReplacements(t, replacements);
	}
	
	public void PlayGameClicked(MUIElement element)
	{
		// A locked map's play button falls through to the unlock purchase.
		if (IsUnlocked(unlock))
			StartGame(element);
		else
			UnlockLocation(element);
	}
	
	void BuyPlatinumTuneUp(MUIElement elem)
	{
		// Costs TuningData's Price_ToPlatinumTuneUp in premium currency and adds no item; the rows
		// are refreshed on success.
		if (((InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager))).AttemptPurchase(0, TuningDataWrapper.Live.Price_ToPlatinumTuneUp, new ItemListing[0], false))
			RefreshEntries(elem);
		else
			DialogGenerator.DoNotEnoughGoldDialog();
	}

	void Dummy(MUIElement elem)
	{

	}
	
	// the map's scene, in the mode chosen
	void StartGame(MUIElement elem)
	{
		// Loads by displayName, so the entry's display name must match a level known to
		// ProgressionManager.
		ProgressionManager.Instance().GoToLevel(displayName);
	}

	// pays the map's price (TuningData Price_ToUnlock[map]) and keeps its unlock rule
	void UnlockLocation(MUIElement elem)
	{
		// A displayName of Harbor reads Price_ToUnlockHarbor, cast to int. Adding one of the
		// unlock rule's item is what makes IsUnlocked true, so the lock and play state change on
		// the refresh that follows.
		int price = (int)TuningDataWrapper.Value("Price_ToUnlock" + displayName);
		if (((InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager))).AttemptPurchase(price, 0, new ItemListing[] { new ItemListing(unlock.id, 1) }, true))
			RefreshEntries(elem);
		else
			DialogGenerator.DoNotEnoughCashDialog();
	}

	public static void GrindSessionEventClicked(MUIElement element)
	{
		// Grind sessions use the normal map type.
		Play(element, MapType.Normal, GameMode.GRIND);
	}

	public static void DownloadClicked(MUIElement element)
	{
		DialogGenerator.DoDownloadDialog(((MapEntry)element.customData).displayName);
	}

	public static void DailyClicked(MUIElement element)
	{
		Play(element, MapType.DailyEvent, GameMode.EVENT);
	}

	public static void LadderClicked(MUIElement element)
	{
		Play(element, MapType.Ladder, GameMode.EVENT);
	}

	public static void TournamentClicked(MUIElement element)
	{
		Play(element, MapType.Tournament, GameMode.EVENT);
	}


	public static void StandardClicked(MUIElement element)
	{
		Play(element, MapType.Normal, GameMode.EVENT);
	}
	
	public static void MechanicClicked(MUIElement element)
	{
		Play(element, MapType.Mechanic, GameMode.EVENT);
	}
	
	public void WeeklyLadderClicked(MUIElement element)
	{
		// The weekly ladder buttons only start requests; the results land in the fields that
		// Refresh reads.
		GetPlayerLeaderboardScore();
	}
	
	
	public void WeeklyLadderGlobalClicked(MUIElement element)
	{
		// The global request is centred on the stored player score, so it uses whatever score the
		// last player request fetched.
		GetGlobalLeaderboardScores(playerLeaderboardScore.scoreRecord.score);
	}
	
	public void WeeklyLadderFriendsClicked(MUIElement element)
	{
		GetFriendsLeaderboard();
	}
	
	private void GetPlayerLeaderboardScore()
	{
		gettingPlayerLeadderboardScore = true;
		// Success stores the score record, and both success and error end the request through
		// FinishedPlayerLeaderboard.
		Db().GetCurrentUserTopScore(playerIOLeaderboardId, score => { playerLeaderboardScore.scoreRecord = score; FinishedPlayerLeaderboard(); }, error => FinishedPlayerLeaderboard());
	}
	
	/// <summary>
	/// Like the other Finished methods, this refreshes rows only when an element is given.
	/// </summary>
	public void FinishedPlayerLeaderboard(MUIElement element = null)
	{
		gettingPlayerLeadderboardScore = false;
		if (element != null)
			RefreshEntries(element);
	}

	private void GetGlobalLeaderboardScores(long playerScore)
	{
		gettingGlobalLeaderboard = true;
		// Asks for 10 scores near the player's score (cast from long to int) and replaces the
		// whole list with the ranked result.
		Db().GetGlobalNearbyScores(playerIOLeaderboardId, (int)playerScore, 10, scores => { topLeaderboardScores = Ranked(scores); FinishedGlobalLeaderboard(); }, error => FinishedGlobalLeaderboard());
	}
	
	public void FinishedGlobalLeaderboard(MUIElement element = null)
	{
		gettingGlobalLeaderboard = false;
		if (element != null)
			RefreshEntries(element);
	}
	
	private void GetFriendsLeaderboard()
	{
		gettingFriendsLeaderboard = true;
		// The friends query lists only the player's own id taken from userAccount.
		Db().GetFriendsTopScores(playerIOLeaderboardId, new string[] { userAccount.playerIDFromFB }, scores => { friendsLeaderboardScores = Ranked(scores); FinishedFriendsLeaderboard(); }, error => FinishedFriendsLeaderboard());
	}
	
	public void FinishedFriendsLeaderboard(MUIElement element = null)
	{
		gettingFriendsLeaderboard = false;
		if (element != null)
			RefreshEntries(element);
	}

	private void InviteFacebookFriends(MUIElement element)
	{
		// Posts a fixed English invite with the tuned home page link and the map's display name;
		// the last two arguments are empty.
		SocialManager.PostToMyWall("Beat my score on the weekly ladder!", TuningDataWrapper.Live.URL_TechDeckHomePage, displayName, "", "");
	}
}
#pragma warning restore 219, 414
