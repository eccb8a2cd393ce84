/// <summary>
/// Keeps the game's stage and saves the player's profile on request.
/// </summary>
public class AcidManager
{
	static AcidManager instance;

	public AcidState state;
	public int netSaves;

	public static AcidManager Instance()
	{
		if (instance == null)
		{
			instance = new AcidManager();
		}
		return instance;
	}

	public void InvokeNetSave()
	{
		netSaves++;
		PlayerProfile.Instance().Save();
	}
}
