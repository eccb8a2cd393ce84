using System;

/// <summary>
/// Generates the daily events once a day: a new seed picks the day's events.
/// </summary>
public class DailyEventManager
{
	public DateTime generatedOn;
	public int seed;

	public void GenerateEvents(bool force)
	{
		if (!force && generatedOn == DateTime.UtcNow.Date)
		{
			return;
		}
		generatedOn = DateTime.UtcNow.Date;
		seed = new Random().Next();
	}
}
