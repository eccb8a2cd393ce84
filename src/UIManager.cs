using System.Collections.Generic;

/// <summary>
/// The stack of full screens shown over the game, and the blur behind them.
/// </summary>
public static class UIManager
{
	public static class Screens
	{
		public enum Key
		{
			Leaderboards
		}
	}

	public static List<Screens.Key> screenStack = new List<Screens.Key>();
	public static bool screensBlurred;

	public static void PushScreen(Screens.Key key, ScreenStackType stackType)
	{
		screenStack.Add(key);
	}

	public static void BlurScreens()
	{
		screensBlurred = true;
	}
}
