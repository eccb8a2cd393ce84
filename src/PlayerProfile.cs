using UnityEngine;

/// <summary>
/// The player's profile: currencies and xp, the progression being played, owned stickers and decks,
/// daily events, boosts and the player stats. Cash and gold are the inventory's base and premium currency;
/// xp and energy are kept in PlayerPrefs.
/// </summary>
public class PlayerProfile
{
	public const int MIN_CURRENCY = 100;

	public static PlayerStats stats = new PlayerStats();
	static PlayerProfile instance;

	public int xp = PlayerPrefs.GetInt("PlayerProfile_xp", 0);
	public ProgressionData currentProgressionData;
	public PlayerProgression playerProgression = new PlayerProgression();
	public StickerManager stickerManager = new StickerManager();
	public BoardUnlockManager boardUnlockManager = new BoardUnlockManager();
	public DailyEventManager dailyEventManager = new DailyEventManager();
	public PlayerBoosts boostManager = new PlayerBoosts();

	static PlayerProfile()
	{
		stats.SetValue("NumEnergy", PlayerPrefs.GetInt("PlayerProfile_NumEnergy", 0));
	}

	internal static InventoryManager inventory
	{
		get { return (InventoryManager)Object.FindObjectOfType(typeof(InventoryManager)); }
	}

	public int cash
	{
		get { return inventory.baseCurrency; }
		set { inventory.baseCurrency = value; }
	}

	public int gold
	{
		get { return inventory.premiumCurrency; }
		set { inventory.premiumCurrency = value; }
	}

	public static PlayerProfile Instance()
	{
		if (instance == null)
		{
			instance = new PlayerProfile();
		}
		return instance;
	}

	public void Save()
	{
		PlayerPrefs.SetInt("PlayerProfile_xp", xp);
		PlayerPrefs.SetInt("PlayerProfile_NumEnergy", stats.GetIntValue("NumEnergy", false));
		PlayerPrefs.Save();
	}

	public void UnlockAll()
	{
		foreach (EquippableMetaData deck in boardUnlockManager.GetAllDecks())
		{
			boardUnlockManager.PurchaseDeck(deck);
		}
	}

	public void FillUpEnergy()
	{
		stats.SetValue("NumEnergy", TuningDataWrapper.Live.Tuning_MaxEnergy);
	}

	// earnedInRun: the amount also counts towards what the current progression earned
	public void AddCash(int amount, bool earnedInRun)
	{
		cash += amount;
		if (earnedInRun)
		{
			playerProgression.cashEarned += amount;
		}
	}

	public void AddXP(int amount, bool earnedInRun)
	{
		xp += amount;
		if (earnedInRun)
		{
			playerProgression.xpEarned += amount;
		}
	}

	public void AddGold(int amount)
	{
		gold += amount;
	}

	public void SubtractGold(int amount)
	{
		gold -= amount;
	}
}
