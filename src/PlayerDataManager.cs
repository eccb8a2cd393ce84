/// <summary>
/// Player data changes requested from the game flow.
/// </summary>
public static class PlayerDataManager
{
	public static void SetEnergyToFull(bool fill)
	{
		if (fill)
		{
			PlayerProfile.Instance().FillUpEnergy();
		}
	}
}
