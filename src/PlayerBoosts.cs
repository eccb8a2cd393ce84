using System.Collections.Generic;

/// <summary>
/// The boosts the player holds for the next game.
/// </summary>
public class PlayerBoosts
{
	public List<PurchasableCountEntry> boosts = new List<PurchasableCountEntry>();

	public void GiveBoost(PurchasableCountEntry boost)
	{
		boosts.Add(boost);
	}

	public void ClearBoosts()
	{
		boosts.Clear();
	}
}
