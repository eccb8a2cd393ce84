/*
 * Defines a shop row that shows several characters side by side, using replacement keys numbered
 * per slot (icon0, name0, level0, ...). Each slot's select button hands off to the character's own
 * click handling. Its upgrade button charges the price of the progression step at the current
 * level and adds one of the character's item, which raises the level by one.
 */
#pragma warning disable 414
using System;
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 219, 414

[Serializable]
public class CharacterPurchaseEntry : ListEntryData 
{
	[DefaultNameField]
	[RequireType(typeof(CharacterEntry))]
	public ManagedEntryRef[] charactererEntries = null;

	protected override Transform CreateIfValid()
	{
		if (charactererEntries == null || charactererEntries.Length == 0)
			return null;
		return new GameObject(displayName).transform;
	}
	
	// one slot per character: its icon, name, price and level, and its select and upgrade buttons
	public override void Refresh(Transform t)
	{
		InventoryManager inventory = (InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager));
		Dictionary<string, object> replacements = new Dictionary<string, object>();
		// Slot i of the layout takes the keys suffixed with i. Each button carries its character
		// as customData, which both callbacks cast back.
		for (int i = 0; i < charactererEntries.Length; i++)
		{
			CharacterEntry character = charactererEntries[i].GetData<CharacterEntry>();
			replacements["icon" + i] = character.icon.Get<Texture2D>();
			replacements["name" + i] = character.nameEntry.GetData<LocalizedStringEntry>();
			replacements["cost_cash" + i] = character.baseCurrencyCost.ToString();
			replacements["level" + i] = inventory.GetItemCount(character.item.id).ToString();
			replacements["button" + i] = new MUIButton.ButtonReplacementData(CharacterClickedCallback, character);
			replacements["upgrade" + i] = new MUIButton.ButtonReplacementData(CharacterUpgradeClickedCallback, character);
		}
		Util.DoReplacements(t, replacements);
	}
	

	void CharacterClickedCallback(MUIElement element)
	{
		((CharacterEntry)element.customData).CharacterClickedCallback(element);
	}

	// buys the character's next level at its level progression's price
	void CharacterUpgradeClickedCallback(MUIElement element)
	{
		CharacterEntry character = (CharacterEntry)element.customData;
		InventoryManager inventory = (InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager));
		int level = inventory.GetItemCount(character.item.id);
		// A fully levelled character (level equal to the table length) ignores the click, which
		// also keeps the index below in range.
		if (level >= character.levelProgression.Length)
			return;
		LevelProgressionValues next = character.levelProgression[level];
		if (!inventory.AttemptPurchase(next.cost_cash, next.cost_gold, new ItemListing[] { new ItemListing(character.item.id, 1) }, true))
			InGamePurchasableData.PurchaseFailure();
	}
}
#pragma warning restore 219, 414
