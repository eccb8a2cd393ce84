/*
 * Fills the DebugMenu action list with labelled test actions and implements each one. The actions
 * toggle shadows, unlock content, set up a map progression, change currency, XP, energy, boosts
 * and stats, dump diagnostics to the log, and jump to screens or end the run. InitList registers
 * the buttons. Each handler takes the pressed MUIElement and calls the singleton managers, such as
 * PlayerProfile, ProgressionManager and ShadowRenderer. Several handlers end with
 * ProgressionManager.Quit, so their change is followed by leaving the current run.
 */
using UnityEngine;
using System.Linq;
using System;

#region CustomizableDebugMenu
public class CustomizableDebugMenu : DebugMenu
{
	/// <summary>
	/// Each entry pairs a button label with its handler. The cash label is built from
	/// PlayerProfile.MIN_CURRENCY, so it always shows the amount AddCash grants.
	/// </summary>
	public override void InitList()
	{
		debugActions.Add( new MUIActionCallback.CallbackData( "ShadowsOn", EnableShadows ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "ShadowsOff", DisableShadows ) );
		
		debugActions.Add( new MUIActionCallback.CallbackData( "UnlockAll", UnlockAll ) );
		
		debugActions.Add( new MUIActionCallback.CallbackData( "Skatepark Progression", SetupSkateparkProgression ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Downtown Progression", SetupDowntownProgression ) );
		
		debugActions.Add( new MUIActionCallback.CallbackData( "Load TestLine", LoadTestLine ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Goto Scan Screen", GotoScanScreen ) );
		
		debugActions.Add( new MUIActionCallback.CallbackData( "GiveBoosts", GiveBoosts ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "ClearBoosts", ClearBoosts ) );

		debugActions.Add(new MUIActionCallback.CallbackData("ConsumeEnergy", ConsumeEnergy));
		debugActions.Add(new MUIActionCallback.CallbackData("FillEnergy", FillEnergy));
		debugActions.Add( new MUIActionCallback.CallbackData( "Add XP 100", Add100XP ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add XP 1000", Add1000XP ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add XP 10000", Add10000XP ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add XP 100000", Add100000XP ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add " + PlayerProfile.MIN_CURRENCY + " Cash", AddCash ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add 100 Gold", Add100Gold ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add 1 Gold", Add1Gold ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Sub 50 Gold", Sub50Gold ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Sub 100 Gold", Sub100Gold ) );

		debugActions.Add( new MUIActionCallback.CallbackData( "EndRun", EndRun ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "SaveGame", SaveGame ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "AddScore", AddScore ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "PrintMemory", PrintMemory ) );
		
		debugActions.Add( new MUIActionCallback.CallbackData( "ToggleLowEnd", ToggleLowEnd ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "DumpProgression", DumpProgression ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "ToggleAutoPlay", ToggleAutoPlay ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "ToggleMarkers", ToggleMarkers ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "DumpLineInputs", DumpLineInputs ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "TestNotifications", TestNotifications ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "RefreshDailyEvents", RefreshDailyEvents ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Add Stats", AddStats ) );
		debugActions.Add( new MUIActionCallback.CallbackData( "Remove Stats", RemoveStats ) );

	}
	
	/// <summary>
	/// Looks up the NonVIP progression asset by its managed label, applies its free-map payout, and
	/// loads it as the current progression. It then zeroes the cash, gold and XP earned so far. The
	/// lookup result is used without a null check, so the named asset must exist.
	/// </summary>
	void SetupBeachProgression( MUIElement elem = null )
	{
		ProgressionManager pm = ProgressionManager.Instance();
		ProgressionDataWrapper prog = AssetLibrary.FindObjectWithName( typeof( ProgressionDataWrapper ), ManagedEntry.AssetLabel( ManagedEntryType.PROGRESSION, "Progression_Beach"  + "_NonVIP") ) as ProgressionDataWrapper;
		pm.SetupCashPayout( prog.data.freeMapPayout.cash, prog.data.freeMapPayout.gold, prog.data.freeMapPayout.xp );
		pm.playerProfile.currentProgressionData = pm.progression.LoadData( prog.data );
		pm.playerProfile.playerProgression.cashEarned = 0;
		pm.playerProfile.playerProgression.goldEarned = 0;
		pm.playerProfile.playerProgression.xpEarned = 0;
	}
	
	/// <summary>
	/// Same steps as the beach setup, for the Downtown NonVIP progression.
	/// </summary>
	void SetupDowntownProgression( MUIElement elem = null )
	{
		ProgressionManager pm = ProgressionManager.Instance();
		ProgressionDataWrapper prog = AssetLibrary.FindObjectWithName( typeof( ProgressionDataWrapper ), ManagedEntry.AssetLabel( ManagedEntryType.PROGRESSION, "Progression_Downtown" + "_NonVIP" ) ) as ProgressionDataWrapper;
		pm.SetupCashPayout( prog.data.freeMapPayout.cash, prog.data.freeMapPayout.gold, prog.data.freeMapPayout.xp );
		pm.playerProfile.currentProgressionData = pm.progression.LoadData( prog.data );
		pm.playerProfile.playerProgression.cashEarned = 0;
		pm.playerProfile.playerProgression.goldEarned = 0;
		pm.playerProfile.playerProgression.xpEarned = 0;
	}
	
	/// <summary>
	/// Same steps as the beach setup, for the Skatepark NonVIP progression.
	/// </summary>
	void SetupSkateparkProgression( MUIElement elem = null )
	{
		ProgressionManager pm = ProgressionManager.Instance();
		ProgressionDataWrapper prog = AssetLibrary.FindObjectWithName( typeof( ProgressionDataWrapper ), ManagedEntry.AssetLabel( ManagedEntryType.PROGRESSION, "Progression_Skatepark" + "_NonVIP" ) ) as ProgressionDataWrapper;
		pm.SetupCashPayout( prog.data.freeMapPayout.cash, prog.data.freeMapPayout.gold, prog.data.freeMapPayout.xp );
		pm.playerProfile.currentProgressionData = pm.progression.LoadData( prog.data );
		pm.playerProfile.playerProgression.cashEarned = 0;
		pm.playerProfile.playerProgression.goldEarned = 0;
		pm.playerProfile.playerProgression.xpEarned = 0;
	}
	
	/// <summary>
	/// Acts only when the sticker's XP reads -1. It then sets the XP to 0 and saves, so a repeat
	/// call for the same id changes nothing.
	/// </summary>
	void DebugPurchaseSticker( int id )
	{
		PlayerProfile playerProfile = PlayerProfile.Instance();
		if( playerProfile.stickerManager.GetStickerXP( id ) == -1 )
		{
			playerProfile.stickerManager.SetStickerXP( id, 0 );
			playerProfile.Save();
		}
	}
	
	/// <summary>
	/// Purchases and equips the deck only when its metadata is found, but saves the profile in
	/// either case.
	/// </summary>
	void DebugPurchaseDeck( int id )
	{
		PlayerProfile playerProfile = PlayerProfile.Instance();
		
		EquippableMetaData emd = playerProfile.boardUnlockManager.GetDeckMetaData( id, true );
		if( emd != null )
		{
			playerProfile.boardUnlockManager.PurchaseDeck( emd );
			playerProfile.boardUnlockManager.EquipDeck( emd );
		}
		playerProfile.Save();
	}
	
	void DebugPurchaseDecksFromCollection( int collectionId )
	{
		PlayerProfile playerProfile = PlayerProfile.Instance();
		EquippableMetaData[] dataList = playerProfile.boardUnlockManager.GetAllDecks();
		
		foreach( EquippableMetaData emd in dataList )
		{
			if( emd != null )
			{
				// Integer division takes the collection from the asset id. For example, assetId
				// 30512 divided by 10000 gives 3, so that deck matches collection 3.
				if( emd.assetId / 10000 == collectionId )
				{
					playerProfile.boardUnlockManager.PurchaseDeck( emd );
					playerProfile.boardUnlockManager.EquipDeck( emd );
				}
			}
		}
		playerProfile.Save();
	}
	
	/// <summary>
	/// The string must match a TuningData field name; ToggleTuningKey receives only that name.
	/// </summary>
	void ToggleMarkers( MUIElement elem )
	{
		ToggleTuningKey( elem, "Setting_UseInputMarkers" );
	}
	
	/// <summary>
	/// Adds one test stat of each value type: int, long, float and string. RemoveStats resets all
	/// stats, not just these four.
	/// </summary>
	void AddStats( MUIElement elem )
	{
		PlayerProfile.stats.Add( "Test Integer Stat", 1 );
		PlayerProfile.stats.Add( "Test Long Stat", 1L );
		PlayerProfile.stats.Add( "Test Float Stat", 1.0f );
		PlayerProfile.stats.Add( "Test String Stat", "Test String" );
	}
	
	void RemoveStats( MUIElement elem )
	{
		PlayerProfile.stats.Reset();
	}
	
	void TestNotifications( MUIElement elem )
	{
		NotificationManager.RequestNotification( "Test" );
	}
	
	/// <summary>
	/// Keeps the device from sleeping before moving to the scan screen.
	/// </summary>
	void GotoScanScreen( MUIElement elem )
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		MMenu.ExecuteCommand( new GoToScreenCommand( DeckShopManager.ScanDecisionScreen ) );
	}
	
	/// <summary>
	/// For each progression asset that has character data, counts the entries in tricksToLand and
	/// appends one line with the character name and the count. Assets without character data are
	/// skipped. The whole report goes out as a single warning log.
	/// </summary>
	void DumpProgression( MUIElement elem )
	{
		System.Text.StringBuilder txt = new System.Text.StringBuilder();
		foreach( ProgressionDataWrapper wrapper in AssetManager.Instance().FindObjectsOfType( typeof( ProgressionDataWrapper ) ) )
		{
			ManagedEntry entry = wrapper.data;
			ManagedEntry meta = CharacterManager.Instance().GetCharacterData( entry );
			if( meta != null )
			{
				CharacterEntry data = meta as CharacterEntry;
				
				int trickCount = 0;
				
				ProgressionData progressionData = entry as ProgressionData;
				foreach( TrickName trick in progressionData.tricksToLand )
				{
					trickCount += 1;
				}

				txt.Append( data.character.data.name + "\tv" + trickCount + " total tricks\r\n" );
			}
		}
		Debug.LogWarning( "DumpProgression (VIP):\r\n" + txt.ToString() );
	}
	
	/// <summary>
	/// Flips the low-graphics choice, saves it and restarts the app. CustomProgressionSpawner reads
	/// this choice only in Start, so the change shows only after a restart.
	/// </summary>
	void ToggleLowEnd( MUIElement elem )
	{
		GlobalDeviceInfo.Instance().hasOptedForLowGraphics = !GlobalDeviceInfo.Instance().hasOptedForLowGraphics;
		GlobalDeviceInfo.Instance().Save();
		
		U31.RestartApp();
	}
	
	void ToggleAutoPlay( MUIElement elem )
	{
		ToggleTuningKey( elem, "Setting_AutoPlay" );
	}
	
	void RefreshDailyEvents( MUIElement elem )
	{
		PlayerProfile.Instance().dailyEventManager.GenerateEvents( true );
	}
	
	/// <summary>
	/// Backdates the energy stat's last-used day, writes a report of progression and difficulty
	/// names followed by every trick with its metadata text, and then leaves the run for
	/// Screen_End_Run.
	/// </summary>
	void DumpLineInputs( MUIElement elem )
	{
		System.Text.StringBuilder output = new System.Text.StringBuilder();
		
		StatsData data = PlayerProfile.stats.DataForStat( "NumEnergy" ) as StatsData;
		// Next(10) returns 0 to 9, so after adding 1 the last-used day lands 1 to 10 days before
		// now.
		data.lastDayUsed = DateTime.UtcNow - TimeSpan.FromDays( new System.Random().Next( 10 ) + 1 );
		
		System.Array trickNames = Enum.GetValues( typeof( TrickName ) );
		System.Array progressionNames = Enum.GetValues( typeof( Progression ) );
		
		foreach(Progression progression in progressionNames)
		{
			// Writes three entries per progression, each using the name at index j of
			// Enum.GetNames for TrickLineDifficulty. TrickLineDifficulty needs at least three
			// members, or GetValue throws.
			for(int j = 0; j < 3; j++)
			{
				output.AppendLine( "" + Name.For( progression ).ToString() );
				output.AppendLine("	" + System.Enum.GetNames(typeof(TrickLineDifficulty)).GetValue(j).ToString());
				output.AppendLine();
			}
		}
		
		output.AppendLine( "" );
		
		foreach( TrickName trick in trickNames )
		{
			output.AppendLine( "" + Name.For( trick ).ToString() + " " + TrickMetadata.Instance().For( trick ).text );
		}
		
		output.AppendLine( "" );
		
		Debug.LogWarning( output.ToString() );
		
		// Closes the debug menu and sets the end-run screen override before quitting, so the run
		// ends on Screen_End_Run.
		elem.firstParent.HandleClose();
		MenuGlobals.Instance.overrideEndRunScreen = "Screen_End_Run";
		ProgressionManager.Instance().Quit( true, "Screen_End_Run" );
		
		return;
	}
	
	void UnlockAll( MUIElement elem )
	{
		PlayerProfile.Instance().UnlockAll();
	}
	
	void LoadTestLine( MUIElement element )
	{
		// Quits the current run, then loads the scene stored in MenuGlobals.sceneToReturnTo.
		ProgressionManager.Instance().Quit( true, "Screen_End_Run" );
		ProgressionManager.Instance().GoToLevel( MenuGlobals.Instance.sceneToReturnTo );
	}
	
	void ClearBoosts( MUIElement element )
	{
		PlayerProfile.Instance().boostManager.ClearBoosts();
	}
	void GiveBoosts( MUIElement element )
	{
		// Removes all current boosts first, then gives one boost for each entry in
		// boostPurchaseData.
		ClearBoosts( element );
		foreach( var e in BoostManager.Instance.boostPurchaseData.entries )
		{
			PlayerProfile.Instance().boostManager.GiveBoost( e );
		}
	}

	void ConsumeEnergy(MUIElement element)
	{
		StatsData data = PlayerProfile.stats.DataForStat("NumEnergy") as StatsData;
		// Uses the same 1-to-10-day backdating as DumpLineInputs, then lowers NumEnergy by one
		// from its current int value.
		data.lastDayUsed = DateTime.UtcNow - TimeSpan.FromDays(new System.Random().Next(10) + 1);

		int currentAmount = PlayerProfile.stats.GetIntValue("NumEnergy", true);
		PlayerProfile.stats.SetValue("NumEnergy", currentAmount - 1);
	}

	void FillEnergy(MUIElement element)
	{
		PlayerProfile.Instance().FillUpEnergy();
		PlayerProfile.Instance().Save();
	}
	
	void AddCash( MUIElement element )
	{
		// Adds MIN_CURRENCY cash and 1 XP, then quits the run, so the change is followed by
		// leaving the run.
		ProgressionManager.Instance().playerProfile.AddCash( PlayerProfile.MIN_CURRENCY, false );
		ProgressionManager.Instance().playerProfile.AddXP( 1, true );
		ProgressionManager.Instance().Quit( true );
	}
	
	void Add1Gold( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.AddGold( 1 );
	}
	void Sub50Gold( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.SubtractGold( 50 );
	}
	void Sub100Gold( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.SubtractGold( 100 );
	}
	void Add100Gold( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.AddGold( 100 );
	}
	
	void PrintMemory( MUIElement element )
	{
		// Clears the AssetManager and releases the static MUIImage images first, so the dependency
		// stats cover what is still loaded. The report is shown in debugText and also logged.
		AssetManager.Instance().Clear();
		MUIImage.ReleaseStaticImages();
		
		System.Text.StringBuilder output = new System.Text.StringBuilder();
		
		new AssetDependencyGraph( AssetLibrary.assets ).DumpStats( output );
		
		debugText.text = output.ToString();
		
		Debug.LogWarning( output.ToString() );
	}
	
	void EndRun( MUIElement element )
	{
		// Adds 1 cash and then quits to Screen_End_Run.
		ProgressionManager.Instance().playerProfile.AddCash( 1, false );
		ProgressionManager.Instance().Quit( true, "Screen_End_Run" );
	}
	
	void SaveGame( MUIElement element )
	{
		// Sets the state to INTRO before calling InvokeNetSave.
		AcidManager.Instance().state = AcidState.INTRO;
		AcidManager.Instance().InvokeNetSave();
	}
	
	void AddScore( MUIElement element )
	{
		// Appends one GameProgress record with fixed arguments to the current game's progress
		// list.
		CurrentGameInfo.Instance().currentGameProgress.Add( new GameProgress( 10, 1, 0, 0, 0, false, false ) );
	}
	
	void Add100XP( MUIElement element )
	{
		// Each Add XP button adds its amount and then quits the run, like AddCash.
		ProgressionManager.Instance().playerProfile.AddXP( 100, false );
		ProgressionManager.Instance().Quit( true );
	}
	void Add1000XP( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.AddXP( 1000, false );
		ProgressionManager.Instance().Quit( true );
	}
	void Add10000XP( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.AddXP( 10000, false );
		ProgressionManager.Instance().Quit( true );
	}
	void Add100000XP( MUIElement element )
	{
		ProgressionManager.Instance().playerProfile.AddXP( 100000, false );
		ProgressionManager.Instance().Quit( true );
	}
	void EnableShadows( MUIElement element )
	{
		// Logs the number of shadow receivers after the change; DisableShadows does the same.
		ToggleShadows( true );
		Debug.Log( ShadowRenderer.Instance().shadowReceivers.Count + " Shadow Receivers" );
	}
	
	void DisableShadows( MUIElement element )
	{
		ToggleShadows( false );
		Debug.Log( ShadowRenderer.Instance().shadowReceivers.Count + " Shadow Receivers" );
	}
	
	/// <summary>
	/// Sets the debug quad flag on the ShadowRenderer and on each child Light's CascadedShadows
	/// component. Each Light gets the first AssetLibrary entry's lightShadowStrength when on and 0
	/// when off, and is enabled or disabled to match.
	/// </summary>
	void ToggleShadows( bool on )
	{
		ShadowRenderer.Instance().debugRenderCSMDebugQuad = on;
		
		foreach( Light child in ShadowRenderer.Instance().transform.GetComponentsInChildren<Light>() )
		{
			child.GetComponent<CascadedShadows>().renderCSMDebugQuad = on;
			child.shadowStrength = on ? AssetLibrary.instance.data.entries[0].lightShadowStrength : 0;
			child.enabled = on;
		}
	}
}


#endregion
