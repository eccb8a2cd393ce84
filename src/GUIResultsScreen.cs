/*
 * Drives the buttons of the end-of-game results screen: retry, next, exit, share, leaderboards and
 * a download prompt. In run mode, retry first checks that a run is left; when none is, it offers a
 * refill dialog that can send the player to the garage. Outside that case, a retry whose label
 * does not read free asks for confirmation first. Exit from run, tournament, ladder, mechanic,
 * event or multi-event maps asks before leaving and logs a loss. Next picks the following game
 * from the current game mode and, for events, from whichever ladder or challenge mode is active.
 */
#pragma warning disable 109
using System;
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class GUIResultsScreen : GUIScreenBase
{
	const float DELAY_BETWEEN_RESULT_DISPLAY = 0.25f;
	
	public BitmapTextRenderer text_score;
	public BitmapTextRenderer text_opponentsscore;
	public BitmapTextRenderer text_cash;
	public BitmapTextRenderer text_bonusCash;
	public BitmapTextRenderer text_retry;
	public BitmapTextRenderer text_share;
	public BitmapTextRenderer text_deckCollectionProgress;
	public BitmapTextRenderer text_bailed;
	
	public MUIButton button_retry;
	public MUIButton button_next;
	public MUIButton button_share;
	public MUIButton button_proshop;
	public MUIButton button_profile;
	
	public MUIButton button_suckLess_ok;
	public MUIButton button_suckLess_cancel;
	
	
	public MUIImage image_logo;
	public MUIImage image_me;
	public MUIImage image_enemy;
	public MUIImage image_win_bg;
	public MUIImage image_lose_bg;
	public MUIImage image_retry_icon;
	public MUIImage image_share_icon;
	
	public MUIList list;
	public GameObject screen_logo;
	public GameObject screen_buttons;
	public GameObject screen_bailed;
	public GameObject screen_finished;
	public GameObject screen_win;
	public GameObject screen_lose;
	public GameObject screen_totals;
	public GameObject screen_fx_won;
	public GameObject screen_fx_lost;
	public GameObject screen_suckLess;
		
	Transform headingPrefab = null;
	Transform subHeadingPrefab = null;
	bool populatingResults = false;
	bool doingFX = false;
	/// <summary>
	/// Static, so the value set by NextLevelClicked is shared by every instance of this screen.
	/// </summary>
	static bool shouldAnimateResults = false;	
	public static bool allowPaidToWin;
	public static string opponentsScore = null;
		
	bool paidToWin = false;
	List<Transform> headings = new List<Transform>();
	
	
	
	public GUIResultsScreen()
	{
	}
	
	
	// the screen's "exit" and "gameCenter" buttons have no fields: they are wired by their replacement keys
	protected void Start()
	{
		button_retry.SetClickCallback(OnBtnRetryClicked);
		button_next.SetClickCallback(OnBtnNextClicked);
		button_share.SetClickCallback(ShareClicked);
		button_suckLess_ok.SetClickCallback(StartDownload);
		// Cancel only hides the download prompt.
		button_suckLess_cancel.SetClickCallback(delegate(MUIElement elem) { screen_suckLess.SetActive(false); });
		Dictionary<string, object> buttons = new Dictionary<string, object>();
		buttons["exit"] = (MUICallback)OnBtnExitClicked;
		buttons["gameCenter"] = (MUICallback)OnBtnGameCenterClicked;
		DialogManagerBase.DoReplacementsDialog(transform, buttons);
	}
	
	// the share screen is one of the screens beside this one
	void ShareClicked(MUIElement elem)
	{
		// Passing true also finds the share screen while it is inactive. The share text is the
		// localized prefix followed by the shown score, and it is used for both networks.
		GUIShareScreen share = transform.parent.GetComponentInChildren<GUIShareScreen>(true);
		string message = StringTableManager.GetString("key_share_score") + " " + text_score.text;
		share.Setup(text_score.text, message, message);
		GUIManager.ChangeScreen(share, true, false);
	}
	
	
	
	/// <summary>
	/// Clears the score glow every frame while effects run or while cashFactor is above zero.
	/// </summary>
	void Update()
	{
		if(doingFX)
			GameManager.ClearScoreGlow();
		else if (GameManager.cashFactor > 0)
			GameManager.ClearScoreGlow();
	}

	
	

	#region UI Callbacks
	void OnBtnGameCenterClicked( MUIElement elem )
	{
		UIManager.PushScreen(UIManager.Screens.Key.Leaderboards, ScreenStackType.Fullscreen);
	}

	void RetryCallback()
	{
		// In run mode one run is debited before the world restarts, so each retry costs a run.
		if (GameManager.IsInRunMode())
		{
			TimeAttackManager.DebitRun();
		}
		

		StartCoroutine(GameManager.flowManager.RestartWorld());
	}
	
	void OnBtnRetryClicked( MUIElement elem )
	{
		// When no run is left, ok calls SetEnergyToFull with the remote run_mode_energy_fill flag,
		// switches to the garage scene unless already there, and destroys the dialog. No retry
		// happens on this path.
		if (GameManager.IsInRunMode() && TimeAttackManager.CanRun() == false)
		{
			DialogOptions options = new DialogOptions();
			options.style = DialogStyle.TwoButtons;
			options.autoClose = true;
			options.heading = "key_run_mode_run_dry_title";
			options.body = "key_run_mode_run_dry_body";
			options.okClicked = (dialog,action) =>
			{
				PlayerDataManager.SetEnergyToFull(RemoteDataManager.GetBool(RemoteDataManager.Bool.run_mode_energy_fill));
			
				if(SceneUtil.IsInGarage() == false)
				{
					GameManager_FlowManager.changeToScene = SceneUtil.GetSceneAssetName(SceneUtil.SceneID.Garage);
					GameManager.flowManager.SceneSwitcherStart();
				}
				
				Destroy(dialog.gameObject);
			};
			options.cancelClicked = (dialog,action) =>
			{
				Destroy(dialog.gameObject);
			};	

			PlayerTracker.Event("Run Mode Run Dry");
			UIManager.BlurScreens();
			PopupManager.CreateDialog(options);
			
			return;
		}
		
		// A free retry is detected by the button label containing the upper-cased localized "free"
		// string, so the check depends on the label's text and language.
		if( text_retry.text.Contains(StringTableManager.GetString("key_free").ToUpper() ))
		{
			RetryCallback();
		}
		else
		{
			DialogOptions options = new DialogOptions();
			options.style = DialogStyle.TwoButtons;
			options.autoClose = true;

			options.heading = StringTableManager.GetKey3("key_retry"," ","key_key_easy");
			
			options.body = StringTableManager.GetKey2("key_retry_body_", CheckpointType.GetString( GameManager.player.checkpointType));
		
			options.okClicked = (dialog, action) => 
			{
				RetryCallback();
			};
			
			options.cancelClicked = (dialog, action) => 
			{ 
				Destroy(dialog.gameObject);
			};
			
			PopupManager.CreateDialog(options);
		}
	}
	
	void OnBtnExitClicked( MUIElement elem )
	{
		if (GameManager.IsInRunMode() || GameManager.IsOnTournamentMap() || GameManager.IsOnLadderMap() || GameManager.IsOnMechanicMap() || DailyChallengeManager.IsEventMap() || GameManager.IsOnMultiEventMap())
		{
			DialogOptions options = new DialogOptions();
			options.style = DialogStyle.TwoButtons;
			options.autoClose = true;

			options.heading = "leave";
			options.body = "results_leave_body";
		
			options.okClicked = (dialog, action) => 
			{
				LoseResult();
				
				Destroy(dialog.gameObject);
			};
			
			options.cancelClicked = (dialog, action) => 
			{ 
				Destroy(dialog.gameObject);
			};
			
			PopupManager.CreateDialog(options);
		}
		else
		{
			GameManager.flowManager.ExitGame();
		}
	}
	
	// leaving a run or a ranked map before the end counts as a loss
	void LoseResult()
	{
		PlayerTracker.Event("Results Lose");
		GameManager.flowManager.ExitGame();
	}
	
	void OnBtnNextClicked( MUIElement elem )
	{
		// NextLevelClicked is handed to the system modal listener with a "Show" message instead of
		// being run directly.
		PopupManager.GetListener(PopupManager.Modal, PopupManager.ModalQueue.system).ReceiveMessage(this, "Show", NextLevelClicked);
	}
	
	void NextLevelClicked()
	{
		GameManager.ScaleFXEmitters();
		shouldAnimateResults = true;

		switch (GameManager.gameMode)
		{
			case GameMode.EVENT:
				// Ladder, daily challenge and weekly ladder modes are checked in that order, so
				// the first active one wins. When none is active, the next plain event starts.
				if (LadderManager.InLadderMode())
					GameManager.flowManager.StartNextLadderGame(); 
				else if (DailyChallengeManager.InDailyChallengeMode())
					DailyChallengeManager.StartNextGame();
				else if (WeeklyLadderManager.IsInWeeklyLadderMode())
					WeeklyLadderManager.StartNextEvent();
				else
				{
					GameManager.flowManager.StartNextEvent();
				}
				break;
			
			case GameMode.GRIND:
				GameManager.flowManager.StartGrindEvent();
				break;
			
			case GameMode.TIMEATTACK:
				GameManager.flowManager.StartNextMultiEvent();

				break;
			
			case GameMode.CASH:
				GameManager.flowManager.StartNextCashEvent();
				break;

			// Any other mode only logs a message and stays on this screen.
			default:
				Debug.Log("Cannot start next event in game mode "+GameManager.gameMode);
				break;
		}
	}

	void StartDownload(MUIElement elem)
	{
		DownloadManager.StartDownload(elem);
	}

	#endregion
	
	/// <summary>
	/// Expects child 0 to hold the heading (its child 0 is the text, its child 1 a kit selector set
	/// to "L") and child 1 to be the details box. Each text is written through a
	/// LocalizedStringRenderer when one is present, or straight into a BitmapTextRenderer
	/// otherwise. A heading containing "warning" or "danger", in any case, switches the details box
	/// to the yellow or red kit and renames the selector's object to match.
	/// </summary>
	private void SetHeadingAndDetails(Transform t, string heading, string details)
	{
		var ht = t.GetChild(0);
		ht.GetChild(1).GetComponent<MUIKitSelector>().SelectKitByName("L");
		var child = ht.GetChild(0).GetComponent<LocalizedStringRenderer>();
		
		if( child != null )
		{
			child.Setup(heading, "wideColumns");
		}
		else
		{
			var text = ht.GetChild(0).GetComponent<BitmapTextRenderer>();
			text.defaultKitStyleName = "wideColumns";
			text.text = heading;
		}
		
		var bt = t.GetChild(1);
		var matSelector = bt.GetComponent<MUIKitSelector>();

		if( heading.ToLower().Contains("warning") )
		{
			matSelector.name = "YellowKit";
			matSelector.SelectKitByName("YellowKit");
		}
		else if( heading.ToLower().Contains("danger") )
		{
			matSelector.name = "RedKit";		
			matSelector.SelectKitByName("RedKit");
		}
		
		child = bt.GetChild(0).GetComponent<LocalizedStringRenderer>();
		if( child != null )	
			child.Setup(details );
		else
				bt.GetChild(0).GetComponent<BitmapTextRenderer>().text = details;	
	}
	
	/// <summary>
	/// Writes only the details box (child 1), with the same renderer fallback as
	/// SetHeadingAndDetails, and leaves its kit unchanged.
	/// </summary>
	private void SetDetails(Transform t, string details)
	{
		var bt = t.GetChild(1);
		
		var child = bt.GetChild(0).GetComponent<LocalizedStringRenderer>();
		if( child != null )	
			child.Setup(details );
		else
				bt.GetChild(0).GetComponent<BitmapTextRenderer>().text = details;	
	}
}
