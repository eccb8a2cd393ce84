using System.Collections.Generic;

/// <summary>
/// The progress of the game being played, one GameProgress a scoring step.
/// </summary>
public class CurrentGameInfo
{
	static CurrentGameInfo instance;

	public List<GameProgress> currentGameProgress = new List<GameProgress>();

	public static CurrentGameInfo Instance()
	{
		if (instance == null)
		{
			instance = new CurrentGameInfo();
		}
		return instance;
	}
}
