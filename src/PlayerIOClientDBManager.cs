/*
 * Connects the player to the PlayerIO backend and runs the game's online reads and writes through
 * the connected client: a server time sync, the weekly ladder settings, and leaderboard scores
 * kept in the GamePlayers table. ConnectPlayer must succeed first, because only
 * ClientConnectionSuccessCallback sets _client and every later request checks it. Most requests
 * report a missing client through their error callback, while GetServerTime and ReportWeeklyScore
 * just do nothing. Each leaderboard is stored as two fields on each player's record, "bestScore"
 * and "playerName", each followed by the leaderboard id. Results come back later through the
 * passed callbacks or the static events, never as return values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayerIOClient;

public class PlayerIOClientDBManager : MonoBehaviour {

	private string playerIOGameId;
	/// <summary>
	/// Set only by the connection success callback and cleared at the start of each ConnectPlayer,
	/// so requests made while a connect is pending take their null-client path.
	/// </summary>
	private PlayerIOClient.Client _client;
	/// <summary>
	/// The room connection used only by the time sync; each GetServerTime join replaces it.
	/// </summary>
	private Connection _connection;
	/// <summary>
	/// The last server time received, in milliseconds counted from 1 January 1970.
	/// </summary>
	private double syncTime;

	/// <summary>
	/// Raised with the new client after a successful connect. An exception from a subscriber is
	/// caught and reported, which also stops any later subscribers in the chain.
	/// </summary>
	public static event System.Action<Client> clientConnectedSuccessfullyEvent;
	public static event System.Action<string> clientConnectionFailedEvent;
	public static event System.Action<DatabaseObject> clientPlayerObjectLoadedSuccessfullyEvent;
	public static event System.Action<string> clientPlayerObjectFailedToLoad;

	/// <summary>
	/// One leaderboard row: the record key, the stored name and the score. isCurrentPlayer can only
	/// be written, and because this is a struct it must be set on the local copy before that copy
	/// is added to a list.
	/// </summary>
	public struct LeaderboardScore {
    	private readonly string _key;
		public LeaderboardScore (string key, string name, long score) {
			_key = key;
			_name = name;
			_score = score;
			// A struct constructor has to assign every field, so the flag starts false here and
			// callers turn it on afterward.
			_isCurrentPlayer = false;
    	}

		readonly string _name;
		readonly long _score;

		bool _isCurrentPlayer;
		public bool isCurrentPlayer { set { _isCurrentPlayer = value; }}

		public string key { get { return _key; } }
		public string name { get { return _name; } }
		public long score { get { return _score; } }
	}

	// Use for ladders (weekly challenges and tournament maps)
	public struct WeeklyLadderRun {
    	readonly int _weekNumber;
		/// <summary>
		/// Built from one WeeklyLadders record in GetWeeklyLadderMap; every field is readonly, so a
		/// run never changes after construction.
		/// </summary>
		public WeeklyLadderRun(int week, string loc, string runId, string reward, uint amount, uint minScore, uint friendAmt) {
			_weekNumber = week;
			_location = loc;
			_run = runId;
			_rewardType = reward;
			_rewardAmount = amount;
			_minimumScore = minScore;
			_friendRewardAmount = friendAmt;
    	}

		readonly string _location;
		readonly string _run;
		readonly string _rewardType;
		readonly uint _rewardAmount;
		readonly uint _minimumScore;
		readonly uint _friendRewardAmount;
	}

	// Use this for initialization
	void Start () {
	}

    /// ///////////////// ///
    /// DATABASE STARTUP ///
    /// ///////////////// ///

	public void ConnectPlayer(string userIdentifier) {
		// Cleared first so that requests issued before the new connect finishes take the
		// null-client path instead of using the old client.
		_client = null;
		// Only the exact string "Social Login" uses the OAuth connect, with NetworkingManager's
		// access token and error handler. Any other value becomes the user id for a plain connect,
		// whose failures go to ClientConnectionFailedCallback.
		if(userIdentifier == "Social Login")
		{
			playerIOGameId = "YOUR_PLAYERIO_SOCIAL_GAME_ID"; // for social login

			PlayerIO.QuickConnect.FacebookOAuthConnect(playerIOGameId, NetworkingManager.Instance.AccessToken, null, ClientConnectionSuccessCallback, NetworkingManager.Instance.OnPlayerIOError);

		}
		else
		{
			playerIOGameId = "YOUR_PLAYERIO_GAME_ID"; // for pool

			PlayerIO.Connect(playerIOGameId, "public", userIdentifier, "aaaa", "", ClientConnectionSuccessCallback, ClientConnectionFailedCallback);
		}
	}

	// NETWORKING
	void ClientConnectionSuccessCallback(Client client) {
		// The client is stored before the event fires, so subscribers can already make requests
		// through this manager.
		_client = client;
		try {
			if (clientConnectedSuccessfullyEvent != null) {
				clientConnectedSuccessfullyEvent(client);
			}
		} catch (Exception e) { ExceptionReporter.ReportException(e); }
	}

	/// <summary>
	/// Logs the error, then forwards only its message text to clientConnectionFailedEvent.
	/// </summary>
	void ClientConnectionFailedCallback(PlayerIOError error) {
		Debug.LogError(error);
		try {
			if (clientConnectionFailedEvent != null) {
				clientConnectionFailedEvent(error.Message);
			}
		} catch (Exception e) { ExceptionReporter.ReportException(e); }
	}

	/// <summary>
	/// Forwards the same way as the callback above, for failures that arrive as a plain string.
	/// </summary>
	void ConnectionFailedCallback (string error) {
		Debug.LogError(error);
		try {
			if( clientConnectionFailedEvent != null ){
				clientConnectionFailedEvent(error);
			}
		} catch (Exception e) { ExceptionReporter.ReportException(e); }
	}

    /// ////////////// ///
    /// TIME SYNCHRONIZATION ///
    /// ////////////// ///
	public void GetServerTime () {

		Debug.LogWarning("Get Time");
		// Without a client no room is created and the offset time is not set.
		if (_client == null) {
			// error
		} else {
			// Joins or creates a "Lobby" room with visible set to false, under an id with a random
			// number from 0 to 499999 appended, so each sync gets its own room;
			// TimeSyncJoinCallback continues once the join succeeds.
			_client.Multiplayer.CreateJoinRoom("aaaa"+UnityEngine.Random.Range(0,500000),  "Lobby", false, null, null, TimeSyncJoinCallback, NetworkingManager.Instance.OnPlayerIOError);
		}

	}

	void TimeSyncJoinCallback (Connection connection) {
		Debug.LogWarning("Connection created for sync time");
		_connection = connection;
		// The handlers are attached before the request is sent, so the reply cannot arrive
		// unhandled.
		_connection.OnMessage += TimeSyncMessageCallback;
		_connection.OnDisconnect += TimeSyncDisconnectCallback;
		_connection.Send("request_time");
	}
	void TimeSyncMessageCallback (object sender, Message message) {
		Debug.LogWarning("Time sync successful");
		// The first value of the reply is read as milliseconds after 1 January 1970; for example,
		// 86400000 becomes 2 January 1970 00:00.
		syncTime = message.GetDouble(0);

		DateTime time1970 = new DateTime(1970, 1, 1);
		DateTime sync_time = time1970.AddMilliseconds(syncTime);
		Debug.LogWarning("Time from player io "+sync_time.ToString ());
		ConnectManager.scoreManager.SetOffsetTime(sync_time);

		// The handlers come off before Disconnect, so the disconnect this causes is not handled as
		// a failed sync.
		_connection.OnMessage -= TimeSyncMessageCallback;
		_connection.OnDisconnect -= TimeSyncDisconnectCallback;
		_connection.Disconnect();
	}
	void TimeSyncDisconnectCallback (object sender, string message) {
		Debug.LogWarning("Time sync failed");
		// Ends the room connection and detaches both handlers, leaving syncTime at its previous
		// value.
		_connection.Disconnect();
		_connection.OnMessage -= TimeSyncMessageCallback;
		_connection.OnDisconnect -= TimeSyncDisconnectCallback;

	}


    /// //////////////// ///
    /// LOAD PLAYER DATA ///
    /// //////////////// ///
	void ClientPlayerObjectSuccessCallback(DatabaseObject playerObject) {
		StoreDataManager.DataAvailable (playerObject);
	}

	public void DisconnectPlayer(){
		// if this is not here this condition can occur:
		// if a player created a room in the "Lobby" game, we would never Disconnect this player (unless the game is deleted in admin dashboard)
		// and the player would stay in the lobby forever.  The lobby is just meant for matchmaking, not actual gameplay
		if(_client != null)	// sometimes we log a bunch of users off at once (e.g. on application quit). If we play again after that, without re-connecting, the _client object is null, and we would crash without this check.
		{
			_client.Multiplayer.DisconnectAll();
		}
	}

	public void ReportWeeklyScore(string leaderboardId, int score, DateTime scoreTime)
	{
		// Without a client the score is dropped and no error is reported.
		if (_client == null) {
			// error
			return;
		}
		// the leaderboards read the player's own object in GamePlayers
		_client.BigDB.LoadOrCreate("GamePlayers", userAccount.playerIDFromFB, delegate(DatabaseObject leaderboardObject) {
			// A player with no stored best for this leaderboard counts as 0.
			int currentScore = 0;
			if( leaderboardObject.Contains("bestScore"+leaderboardId) ) {
				currentScore = leaderboardObject.GetInt("bestScore"+leaderboardId);
			}
			// The record is written only on a strict improvement. With a stored best of 120, a
			// score of 150 saves 150 and the current name, while 120 or less saves nothing; on a
			// new record a score of 0 or below is never written.
			if(currentScore < score) {
				// don't bother updating leaderboard if player has already scored higher in previous runs
				leaderboardObject.Set("bestScore"+leaderboardId, score);
				leaderboardObject.Set("playerName"+leaderboardId, DALVEROFacebookBinding.facebookName);
				leaderboardObject.Save();
			}
		}, delegate(PlayerIOError error) {
			// A failed load is only logged; the caller gets no signal.
			Debug.LogError(error);
		});
	}

	public void GetWeeklyLadderMap(System.Action<List<WeeklyLadderRun>> completionHandler, System.Action<string> errorCallback)
	{
		// The missing client is reported through errorCallback, when one is given.
		if (_client == null) {
			if (errorCallback != null) {
				errorCallback("Client is not initialized, unable to get the weekly ladder map.");
			}
			return;
		}

		// The week settings come from one GlobalConfig record under a fixed key; its currentWeek
		// and nextWeek fields choose the range.
		_client.BigDB.Load("GlobalConfig", "bdca06f8-6e64-4978-a5ce-a3a51b5a9f1a", delegate(DatabaseObject db) {

			int weeksToGet = 8;
			int currentWeek = db.GetInt("currentWeek");
			int nextWeek = db.GetInt("nextWeek");
			// Normally this is eight weeks ending at currentWeek+1; when nextWeek is already
			// ahead, it is nine weeks starting one week earlier. Example: currentWeek 20 and
			// nextWeek 20 give start 13 and end 21, while nextWeek 21 gives start 12, nine weeks
			// and end 21.
			int startWeek = currentWeek - 7;

			if(nextWeek > currentWeek)
			{
				weeksToGet++;
				startWeek = currentWeek - 8;
			}

			// When currentWeek is 0 or less, the end bound is forced to 0.
			int endWeek = (currentWeek > 0)? startWeek + weeksToGet : 0;
			Console.WriteLine("start week = "+startWeek+"; current week = "+currentWeek);

			// Queries the byWeek index between the two bounds, allowing twice as many records as
			// weeks (16 or 18).
			_client.BigDB.LoadRange("WeeklyLadders", "byWeek", null, startWeek, endWeek, weeksToGet*2, delegate (DatabaseObject[] dbArr) {

				List<WeeklyLadderRun> ladderMaps = new List<WeeklyLadderRun> ();
				Debug.LogWarning("number of weekly ladder maps retrieved from database is "+dbArr.Length);
				foreach(DatabaseObject dbObj in dbArr) {
					Debug.LogWarning(""+dbObj);
					// Each record becomes one run, in the order the query returned them.
					ladderMaps.Add( new WeeklyLadderRun(
						dbObj.GetInt("weekNumber"),
						dbObj.GetString("loc"),
						dbObj.GetString("run"),
						dbObj.GetString("reward"),
						dbObj.GetUInt("rewardAmount"),
						dbObj.GetUInt("minimumScore"),
						dbObj.GetUInt("friendRewardAmount")
					));
				}
				// Once we are all ready, the code in the Callback function is called
				completionHandler(ladderMaps);
			}, delegate(PlayerIOError error) {
				// An error from either query is passed on as its message only.
				if (errorCallback != null) {
					errorCallback(error.Message);
				}
			});
		}, delegate(PlayerIOError error) {
			if (errorCallback != null) {
				errorCallback(error.Message);
			}
		});
	}

	public void GetCurrentUserTopScore(string leaderboardId, System.Action<LeaderboardScore> completionHandler) {
		// The same lookup with no error handler, so failures are ignored.
		GetCurrentUserTopScore(leaderboardId, completionHandler, null);
	}

	public void GetCurrentUserTopScore(string leaderboardId, System.Action<LeaderboardScore> completionHandler,  System.Action<PlayerIOError> errorHandler) {
		if (_client == null) {
			if (errorHandler != null) {
				errorHandler(new PlayerIOError(ErrorCode.UnknownError, "Client is not initialized, unable to get leaderboards."));
			}
			return;
		}

		// Uses LoadOrCreate on the player's own record, so a player without a record gets a new
		// one instead of an error.
		_client.BigDB.LoadOrCreate("GamePlayers", userAccount.playerIDFromFB, delegate(DatabaseObject player) {
			int score = 0;
			string name = "No Leaderboard Score";
			// Without a stored score the handler gets 0 and the placeholder name. If the record
			// comes back null, the handler is never called.
			if( player != null ){
				if( player.Contains("bestScore"+leaderboardId) ) {
					score = player.GetInt("bestScore"+leaderboardId);
					name = player.GetString("playerName"+leaderboardId);
				}
				completionHandler(new LeaderboardScore(player.Key, name, score));
			}
		}, delegate(PlayerIOError error) {
			if (errorHandler != null) {
				errorHandler(error);
			}
		});
	}

	public void GetGlobalTopScores(string leaderboardId, int count, System.Action<List<LeaderboardScore>> completionHandler, System.Action<PlayerIOError> errorHandler) {
		if (_client == null) {
			if (errorHandler != null) {
				errorHandler(new PlayerIOError(ErrorCode.UnknownError, "Client is not initialized, unable to get leaderboards."));
			}
			return;
		}
		Debug.LogError("BigDB.LoadRange: GamePlayers, " + leaderboardId + 0 + ", " + count + 1);
		// No start or stop bound is given, so this returns the first count records in the order of
		// the leaderboard's index.
		_client.BigDB.LoadRange("GamePlayers", "byMaxPlayerScore"+leaderboardId, null, null, null, count, delegate(DatabaseObject[] players) {
			List<LeaderboardScore> leaderboardScores = new List<LeaderboardScore> ();
			foreach(DatabaseObject db in players) {
				LeaderboardScore newScore = new LeaderboardScore(db.Key, db.GetString("playerName"+leaderboardId), db.GetInt("bestScore"+leaderboardId));
				// The row whose key matches the signed-in player's id is flagged as the current
				// player.
				if( db.Key == userAccount.playerIDFromFB ) {
					newScore.isCurrentPlayer = true;
				}
				leaderboardScores.Add( newScore );
			}
			// Once we are all ready, the code in the Callback function is called
			completionHandler(leaderboardScores);
		}, delegate(PlayerIOError error) {
			if (errorHandler != null) {
				errorHandler(error);
			}
		});
	}

	public void GetGlobalNearbyScores(string leaderboardId, int score, int count, System.Action<List<LeaderboardScore>> completionHandler, System.Action<PlayerIOError> errorHandler) {
		if (_client == null) {
			if (errorHandler != null) {
				errorHandler(new PlayerIOError(ErrorCode.UnknownError, "Client is not initialized, unable to get leaderboards."));
			}
			return;
		}
		Debug.LogWarning("GetGlobalNearbyScores score start " + score);
		object[] indexStart;
		// A negative score is clamped to 0 before it is used as the index path.
		if(score < 0){
			indexStart = new object[] { 0 };
		}
		else{
			indexStart = new object[] { score };
		}
		// Both nested queries share this list, and it is filled only after both have succeeded.
		List<LeaderboardScore> leaderboardScores = new List<LeaderboardScore> ();

		// Both queries use the same index and path and allow count+1 records each; they differ
		// only in the stop value, 0 here and count+1 in the inner query.
		_client.BigDB.LoadRange("GamePlayers", "byMaxPlayerScore"+leaderboardId, indexStart, null, 0, count+1, delegate(DatabaseObject[] players_lower) {

			_client.BigDB.LoadRange("GamePlayers", "byMaxPlayerScore"+leaderboardId, indexStart, null, count+1, count+1, delegate(DatabaseObject[] players_above) {
				int rank = 0;
				// Rows from the inner query go first, then the outer query's rows; rank only
				// numbers the log lines. Only the outer query's rows can be flagged as the current
				// player.
				foreach( DatabaseObject db in players_above ) {
					LeaderboardScore newScore = new LeaderboardScore(db.Key, db.GetString("playerName"+leaderboardId), db.GetInt("bestScore"+leaderboardId));
					Debug.LogWarning(""+rank+": High score = "+db.GetInt("bestScore"+leaderboardId));
					leaderboardScores.Add(newScore);
					rank++;
				}
				foreach(DatabaseObject db in players_lower) {
					LeaderboardScore newScore = new LeaderboardScore(db.Key, db.GetString("playerName"+leaderboardId), db.GetInt("bestScore"+leaderboardId));
					if( db.Key == userAccount.playerIDFromFB ) {
						newScore.isCurrentPlayer = true;
					}
					Debug.LogWarning(""+rank+": Low score = "+db.GetInt("bestScore"+leaderboardId)+"; current = "+db.GetInt("bestScore"+leaderboardId));
					leaderboardScores.Add( newScore );
					rank++;
				}
				// Once we are all ready, the code in the Callback function is called
				completionHandler(leaderboardScores);
			}, delegate(PlayerIOError error) {
				if (errorHandler != null) {
					errorHandler(error);
				}
			});
		}, delegate(PlayerIOError error) {
			if (errorHandler != null) {
				errorHandler(error);
			}
		});
	}

	public void GetGlobalRank(string leaderboardId, string playerKey, int score, System.Action<int> completionHandler, System.Action<PlayerIOError> errorHandler) {
		if (_client == null) {
			if (errorHandler != null) {
				errorHandler(new PlayerIOError(ErrorCode.UnknownError, "Client is not initialized, unable to get leaderboard rank."));
			}
			return;
		}
		Debug.LogWarning("GetGlobalRank score start " + score);
		object[] indexStart;
		if(score < 0){
			indexStart = new object[] { 0 };
		}
		else{
			indexStart = new object[] { score };
		}

		// The score window: a score of 50 gives 0 and 150, and a score of 1950 gives 1850 and
		// 2000, because lowScore is floored at 0 and highScore is capped at 2000.
		int lowScore = Mathf.Max (0, score-100);
		int highScore = Mathf.Min (score+100, 2000);
		// The starting estimate of the player count; the stats query can only raise it.
		int estTotalPlayers = 1000;

		// First query: at most one record, with highScore as the index path.
		_client.BigDB.LoadRange("GamePlayers", "byMaxPlayerScore"+leaderboardId, new object[] { highScore }, null, 0, 1, delegate(DatabaseObject[] players_higher) {

			// Second query: up to estTotalPlayers (1000) records, with the clamped score as the
			// path and lowScore as the stop.
			_client.BigDB.LoadRange("GamePlayers", "byMaxPlayerScore"+leaderboardId, indexStart, null, lowScore, estTotalPlayers, delegate(DatabaseObject[] players_lower) {

				foreach( DatabaseObject db in players_lower ) {
					Debug.Log("LOW TEST 1 = " + db.GetString("playerName"+leaderboardId)+" "+db.GetInt("bestScore"+leaderboardId));
				}

				// Third query: reads the youngTotalPlayers/death entry of EstimatedStats. Its
				// count replaces the estimate only when exactly one record comes back and the
				// count is larger.
				_client.BigDB.LoadRange("EstimatedStats", "statId-deviceId", new object[] { "youngTotalPlayers", "death" }, new object[] { "youngTotalPlayers", "death" }, 0, estTotalPlayers, delegate (DatabaseObject[] players_stats) {
					int rank = -1;
					Debug.Log("hm 1 "+players_stats.Length);
					if(players_stats.Length == 1)
					{
						int statEstTotalPlayers = players_stats[0].GetInt("count");
						estTotalPlayers = Mathf.Max(estTotalPlayers, statEstTotalPlayers);
					}
					Debug.Log("hm 2 "+estTotalPlayers);

					// An empty playerKey skips the search, so rank becomes the number of lower
					// records.
					if(playerKey != "")
					{
						for(int i=0; i<players_higher.Length; i++ ) {
							DatabaseObject db = players_higher[i];
							if( db.Key == playerKey ) {
								Debug.Log("??? 1 "+players_higher.Length+" i = "+i);
								// If the player is found among the higher records at index i, rank
								// = estimate − number of higher records + (i+1).
								rank = estTotalPlayers - players_higher.Length + (i+1);
								break;
							}
						}
						if(rank == -1)
						{
							for(int i=0; i<players_lower.Length; i++ ) {
								DatabaseObject db = players_lower[i];
								Debug.Log("> > > "+db.Key+" "+playerKey);
								if( db.Key == playerKey ) {
									Debug.Log("??? 2 "+players_lower.Length+" i = "+i);
									// If the player is found among the lower records at index i,
									// rank = estimate − number of higher records − (i+1).
									rank = estTotalPlayers - players_higher.Length - (i+1);
									break;
								}
							}
						}
					}
					Debug.Log("hm 3 "+rank);
					// Worked example with an estimate of 1000, one higher record and 40 lower
					// records. The player as the higher record gives 1000 − 1 + 1 = 1000, then
					// 960. The player at lower index 4 gives 1000 − 1 − 5 = 994, then 954. A
					// player in neither gets 40.
					if(rank == -1) // if we don't have the players key we are ranking, we automatically be less than 1000
					{
						Debug.Log("hm 4 ???");
						rank = players_lower.Length;
					}
					else
					{
						Debug.Log("hm 4 ### "+rank+" "+players_lower.Length);
						rank -= players_lower.Length;
					}

					// Once we are all ready, the code in the Callback function is called
					completionHandler(rank);
				}, delegate(PlayerIOError error) {
					// An error from any of the three queries goes to errorHandler, and
					// completionHandler is not called.
					if (errorHandler != null) {
						errorHandler(error);
					}
				});

			}, delegate(PlayerIOError error) {
				if (errorHandler != null) {
					errorHandler(error);
				}
			});

		}, delegate(PlayerIOError error) {
			if (errorHandler != null) {
				errorHandler(error);
			}
		});
	}

	public void GetFriendsTopScores(string leaderboardId, string[] facebookIds, System.Action<List<LeaderboardScore>> completionHandler, System.Action<PlayerIOError> errorHandler) {
		if (_client == null) {
			if (errorHandler != null) {
				errorHandler(new PlayerIOError(ErrorCode.UnknownError, "Client is not initialized, unable to get leaderboards."));
			}
			return;
		}
		// Loads the records for all the given ids in one request. Ids with no record, and records
		// without this leaderboard's best score, are skipped, so the list can be shorter than
		// facebookIds.
		_client.BigDB.LoadKeys("GamePlayers", facebookIds, delegate(DatabaseObject[] players) {
			List<LeaderboardScore> leaderboardScores = new List<LeaderboardScore> ();
			foreach(DatabaseObject db in players) {
				if (db == null || !db.Contains("bestScore"+leaderboardId)) {
					continue;
				}
				LeaderboardScore newScore = new LeaderboardScore(db.Key, db.GetString("playerName"+leaderboardId), db.GetInt("bestScore"+leaderboardId));
				if( db.Key == userAccount.playerIDFromFB ) {
					newScore.isCurrentPlayer = true;
				}
				leaderboardScores.Add( newScore );
			}

			// Once we are all ready, the code in the Callback function is called
			completionHandler(leaderboardScores);

		}, delegate(PlayerIOError error) {
			if (errorHandler != null) {
				errorHandler(error);
			}
		});
	}
}
