/// <summary>
/// A player statistic shown by a StatsEntry: the name of a value that PlayerProfile.stats keeps.
/// </summary>
public enum Stat
{
	NumEnergy
}
