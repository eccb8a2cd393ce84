
public class GUIStatsScreen : GUIScreenBase 
{
	public MUIList list;

	[RequireType( typeof( ListDataWrapper ) )]	
	public RemoteSyncFolderRef listDataPath;
	
	public GUIStatsScreen()
	{
	}
	
	
	
	public override void OnScreenEnabled( bool on )
	{
	
	}
	
	void StatInfoClicked(MUIElement elem)
	{

	}
	void InfoClicked(MUIElement elem)
	{

	}
}
