/// <summary>
/// A player statistic shown by a StatsEntry. The code names no value; the stats data picks them.
/// </summary>
public enum Stat
{
}
