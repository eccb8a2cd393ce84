
public class GUIStatsScreen : GUIScreenBase 
{
	public MUIList list;

	[RequireType( typeof( ListDataWrapper ) )]	
	public RemoteSyncFolderRef listDataPath;
	
	public GUIStatsScreen()
	{
	}
	
	
	
	// fills the list from its list data the first time, refreshes it after; the screen's "statInfo" and "info" buttons open the info dialogs
	public override void OnScreenEnabled( bool on )
	{
		if( !on )
			return;
		// The first-show test is the element parent's child count, so a list emptied elsewhere is
		// rebuilt from the list data. An entry that returns no row is skipped.
		if( list.elementParent.childCount == 0 )
		{
			foreach( ManagedEntryRef entryRef in listDataPath.GetData<ListDataWrapper>().data.entries )
			{
				UnityEngine.Transform row = entryRef.GetData<ListEntryData>().Create();
				if( row != null )
					list.AddListElement( row.gameObject );
			}
		}
		else
			ListEntryData.RefreshEntries( list );
		System.Collections.Generic.Dictionary<string, object> buttons = new System.Collections.Generic.Dictionary<string, object>();
		buttons["statInfo"] = (MUICallback)StatInfoClicked;
		buttons["info"] = (MUICallback)InfoClicked;
		// The button callbacks are applied again by replacement key on each enable.
		DialogManagerBase.DoReplacementsDialog( transform, buttons );
	}
	
	void StatInfoClicked(MUIElement elem)
	{
		DialogGenerator.DoStatInfoDialog();
	}
	void InfoClicked(MUIElement elem)
	{
		// The info text is fixed English, not a localized key.
		DialogManager.Open( "OneButton", "INFO", "Play events to raise your stats.", DialogManager.Close, null );
	}
}
