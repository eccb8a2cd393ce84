/// <summary>
/// Runs the player's progression: the payout of the map being played, quitting a run (with the
/// screen to show at its end) and going to a level.
/// </summary>
public class ProgressionManager
{
	static ProgressionManager instance;

	public PlayerProfile playerProfile = PlayerProfile.Instance();
	public PlayerProgression progression;
	public CashPayout payout = new CashPayout();
	public string endRunScreen;

	public ProgressionManager()
	{
		progression = playerProfile.playerProgression;
	}

	public static ProgressionManager Instance()
	{
		if (instance == null)
		{
			instance = new ProgressionManager();
		}
		return instance;
	}

	public void SetupCashPayout(int cash, int gold, int xp)
	{
		payout.cash = cash;
		payout.gold = gold;
		payout.xp = xp;
	}

	public void Quit(bool save, string endScreen = null)
	{
		endRunScreen = endScreen;
		if (save)
		{
			playerProfile.Save();
		}
	}

	public void GoToLevel(string level)
	{
		GameManager_FlowManager.changeToScene = level;
		GameManager.flowManager.SceneSwitcherStart();
	}
}
