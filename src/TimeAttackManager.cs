/// <summary>
/// Run mode: each run costs one energy (the player stat "NumEnergy").
/// </summary>
public static class TimeAttackManager
{
	public static bool CanRun()
	{
		return PlayerProfile.stats.GetIntValue("NumEnergy", true) > 0;
	}

	public static void DebitRun()
	{
		PlayerProfile.stats.SetValue("NumEnergy", PlayerProfile.stats.GetIntValue("NumEnergy", true) - 1);
	}
}
