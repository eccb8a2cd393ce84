/// <summary>
/// The weekly ladder: whether it is being played, and its next event.
/// </summary>
public static class WeeklyLadderManager
{
	public static bool inWeeklyLadderMode;

	public static bool IsInWeeklyLadderMode()
	{
		return inWeeklyLadderMode;
	}

	public static void StartNextEvent()
	{
		GameManager.flowManager.StartNextLadderGame();
	}
}
