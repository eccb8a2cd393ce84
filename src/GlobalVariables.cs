/*
 * Values shared across the game: the high score and the labels shown with the current and high score.
 * SaveDataInterface resets them when the save data is deleted.
 */
namespace GameLogic
{
	public static class GlobalVariables
	{
		public static int highscore = 0;
		public static string currentLabel = "";
		public static string highscoreLabel = "";
	}
}
