/*
 * Defines a deck collection row that shows the collection's name, icon, manufacturer logo and
 * bonus, plus one icon button per board under numbered keys. Clicking a board runs that board's
 * own purchase-or-equip handling and remembers the board. The separate equip button then sets the
 * remembered board in its slot. The logo opens the manufacturer's link, and the bonus button opens
 * a bonus dialog.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 219, 414

[Serializable]
public class DeckShopCollectionEntry : ListEntryData
{
	[RequireType(typeof(LocalizedStringEntry))]
	[DefaultNameField]
	public ManagedEntryRef name;
	[RequireType(typeof(Texture2D))]
	public AssetManagerRef icon;
	[RequireType(typeof(EquippableEntry))]
	public ManagedEntryRef[] skateboards;
	[RequireType(typeof(ManufacturerEntry))]
	public ManagedEntryRef manufacturer;
	public CollectionBonus bonus;
	public int bonus_level;
	public int levelRequired = 1;
	

	
	private int myPage;
		
	List<Transform> boardEntryParents = new List<Transform>();
	List<Transform> boardEntries = new List<Transform>();
	Transform freeBoard;
	/// <summary>
	/// Set by BoardClickedCallback and read by EquipBoard, so equipping needs a board click first.
	/// The choice is shared by every row built from this entry.
	/// </summary>
	EquippableEntry boardToEquip;
	
	static Transform boardEntryPrefab = null;
	
	public void SetPage(int page)
	{
		myPage = page;
	}
	
	protected override Transform CreateIfValid()
	{
		if (skateboards == null || skateboards.Length == 0)
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		Dictionary<string, object> replacements = new Dictionary<string, object> {
			{ "name", name.GetData<LocalizedStringEntry>() }, { "icon", icon.Get<Texture2D>() },
			{ "logo", manufacturer.GetData<ManufacturerEntry>().logo.Get<Texture2D>() }, { "bonus", bonus.ToString() }, { "bonus_level", bonus_level.ToString() },
			{ "logo_button", new MUIButton.ButtonReplacementData(LogoClicked, this) }, { "bonus_button", new MUIButton.ButtonReplacementData(BonusClickedCallback, this) },
			{ "equip", new MUIButton.ButtonReplacementData(EquipBoard, this) } };
		for (int i = 0; i < skateboards.Length; i++)
		{
			EquippableEntry board = skateboards[i].GetData<EquippableEntry>();
			replacements["board_icon" + i] = board.icon.Get<Texture2D>();
			// Each board rides on its button as customData, which BoardClickedCallback reads back.
			replacements["board" + i] = new MUIButton.ButtonReplacementData(BoardClickedCallback, board);
		}
		Util.DoReplacements(t, replacements);
	}
	

	void LogoClicked(MUIElement element)
	{
		URLOpener.OpenURL(manufacturer.GetData<ManufacturerEntry>().urlLink, true);
	}

	void BonusClickedCallback(MUIElement element)
	{
		DialogGenerator.DoBonusDialog(bonus, bonus_level, true);
	}

	// buys the board, or equips it when owned; it stays chosen for EquipBoard
	void BoardClickedCallback(MUIElement element)
	{
		boardToEquip = (EquippableEntry)element.customData;
		boardToEquip.PurchaseClickCallback(element);
	}

	void EquipBoard(MUIElement element)	
	{
		((EquipmentManager)UnityEngine.Object.FindObjectOfType(typeof(EquipmentManager))).SetSlot(boardToEquip.slot.id, boardToEquip.item.id);
	}
}
#pragma warning restore 219, 414
