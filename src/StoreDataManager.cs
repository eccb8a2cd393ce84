/*
 * Keeps the player's database object once the game server has loaded it.
 */
using PlayerIOClient;

public static class StoreDataManager
{
	public static DatabaseObject playerData;

	public static void DataAvailable(DatabaseObject data)
	{
		playerData = data;
	}
}
