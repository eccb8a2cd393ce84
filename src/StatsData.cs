/*
 * Holds the stats rows and the last day the stats were used.
 */
using System;
#pragma warning disable 219, 414

[Serializable]
public class StatsData
{
	public StatsEntry[] entries;
	public DateTime lastDayUsed;
}
