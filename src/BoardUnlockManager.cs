using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The decks the profile knows (every deck of the deck shop's collections), buying one (its item then
/// owned in the inventory), and the one equipped.
/// </summary>
public class BoardUnlockManager
{
	Dictionary<int, EquippableMetaData> decks = new Dictionary<int, EquippableMetaData>();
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
		foreach (DeckShopCollectionDataWrapper wrapper in AssetManager.Instance().FindObjectsOfType(typeof(DeckShopCollectionDataWrapper)))
		{
			foreach (DeckShopCollectionEntry collection in wrapper.data.entries)
			{
				foreach (ManagedEntryRef board in collection.skateboards)
				{
					GetDeckMetaData(board.id, true);
				}
			}
		}
		return decks.Values.ToArray();
	}

	public void PurchaseDeck(EquippableMetaData deck)
	{
		PlayerProfile.inventory.SetItemCount(JsonManager.GetEntry<EquippableEntry>(deck.assetId).item.id, 1);
	}

	public void EquipDeck(EquippableMetaData deck)
	{
		equippedDeck = deck;
	}
}
