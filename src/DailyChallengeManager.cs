/// <summary>
/// The daily challenge: whether it is being played, on its event map, and its next game.
/// </summary>
public static class DailyChallengeManager
{
	public static bool inDailyChallengeMode;

	public static bool IsEventMap()
	{
		return GameManager.mapType == MapType.DailyEvent;
	}

	public static bool InDailyChallengeMode()
	{
		return inDailyChallengeMode;
	}

	public static void StartNextGame()
	{
		GameManager.mapType = MapType.DailyEvent;
		GameManager.flowManager.StartNextEvent();
	}
}
