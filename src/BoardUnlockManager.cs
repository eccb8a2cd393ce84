using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The decks the profile knows, which of them are purchased, and the one equipped.
/// </summary>
public class BoardUnlockManager
{
	Dictionary<int, EquippableMetaData> decks = new Dictionary<int, EquippableMetaData>();
	public List<EquippableMetaData> purchasedDecks = new List<EquippableMetaData>();
	public EquippableMetaData equippedDeck;

	public EquippableMetaData GetDeckMetaData(int assetId, bool create)
	{
		EquippableMetaData deck;
		if (!decks.TryGetValue(assetId, out deck) && create)
		{
			deck = new EquippableMetaData(assetId);
			decks[assetId] = deck;
		}
		return deck;
	}

	public EquippableMetaData[] GetAllDecks()
	{
		return decks.Values.ToArray();
	}

	public void PurchaseDeck(EquippableMetaData deck)
	{
		if (!purchasedDecks.Contains(deck))
		{
			purchasedDecks.Add(deck);
		}
	}

	public void EquipDeck(EquippableMetaData deck)
	{
		equippedDeck = deck;
	}
}
