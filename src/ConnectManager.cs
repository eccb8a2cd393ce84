/*
 * Holds the score manager of the online session, which keeps the offset between the server clock
 * (synchronised through PlayerIOClientDBManager.GetServerTime) and this device's clock.
 */
using System;

public static class ConnectManager
{
	public static ScoreManager scoreManager = new ScoreManager();

	public class ScoreManager
	{
		/// <summary>
		/// Server time minus local UTC time.
		/// </summary>
		public TimeSpan offsetTime;

		public void SetOffsetTime(DateTime serverTime)
		{
			offsetTime = serverTime - DateTime.UtcNow;
		}
	}
}
