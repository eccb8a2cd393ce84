/// <summary>
/// The deck shop's screens.
/// </summary>
public static class DeckShopManager
{
	public const string ScanDecisionScreen = "ScanDecisionScreen";
}
