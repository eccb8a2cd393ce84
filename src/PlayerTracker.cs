/// <summary>
/// Tracks what the player does, as analytics events.
/// </summary>
public static class PlayerTracker
{
	public static void Event(string name)
	{
		AnalyticsManager.GlobalEvent(name);
	}
}
