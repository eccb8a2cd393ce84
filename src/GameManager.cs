using System.Collections.Generic;

/// <summary>
/// The state of the game being played: its mode and map, the cash factor, the player, the flow
/// manager that moves between games, and the messages logged along the way.
/// </summary>
public static class GameManager
{
	public static GameMode gameMode;
	public static MapType mapType;
	public static float cashFactor;
	public static float scoreGlow;
	public static float fxScale = 1f;
	public static GameManager_Player player = new GameManager_Player();
	public static GameManager_FlowManager flowManager = new GameManager_FlowManager();
	public static List<string> messages = new List<string>();

	public static void ClearScoreGlow()
	{
		scoreGlow = 0f;
	}

	// the effects of the next game grow with the cash factor earned
	public static void ScaleFXEmitters()
	{
		fxScale = 1f + cashFactor;
	}

	public static bool IsInRunMode()
	{
		return gameMode == GameMode.TIMEATTACK;
	}

	public static bool IsOnTournamentMap()
	{
		return mapType == MapType.Tournament;
	}

	public static bool IsOnLadderMap()
	{
		return mapType == MapType.Ladder;
	}

	public static bool IsOnMechanicMap()
	{
		return mapType == MapType.Mechanic;
	}

	public static bool IsOnMultiEventMap()
	{
		return mapType == MapType.MultiEvent;
	}
}
