/*
 * The signed-in player's account: the id from the social (Facebook) login, which keys the player's
 * leaderboard object on the game server.
 */
public static class userAccount
{
	public static string playerIDFromFB;
}
