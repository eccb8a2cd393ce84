/// <summary>
/// Whether the player is climbing a ladder of games.
/// </summary>
public static class LadderManager
{
	public static bool inLadderMode;

	public static bool InLadderMode()
	{
		return inLadderMode;
	}
}
