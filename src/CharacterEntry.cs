/*
 * Defines a character that can be equipped and levelled. Its level is the inventory count of its
 * item. Refresh adds that level, the stats and the next cash and gold costs from the matching
 * levelProgression step, and a button that runs the inherited OnClick.
 */
#pragma warning disable 414
using System;
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 219, 414
[Serializable]
public class CharacterEntry : EquippableEntry
{
	public string scene;
					
	public bool isFemale;
	public LevelProgressionValues[] levelProgression;
	// the character's own data, named by data.name
	public CharacterEntryDataWrapper character;
	
	// the character's level is the count of its item owned
	public override void Refresh(Transform t)
	{
		base.Refresh(t);
		int level = ((InventoryManager)UnityEngine.Object.FindObjectOfType(typeof(InventoryManager))).GetItemCount(item.id);
		// Levels past the end of the table reuse the last step: level 7 with 5 steps reads index
		// 4. The table must hold at least one step.
		LevelProgressionValues values = levelProgression[Math.Min(level, levelProgression.Length - 1)];
		Util.DoReplacements(t, new Dictionary<string, object> {
			{ "level", level.ToString() }, { "stat_up", values.stat_up }, { "stat_down", values.stat_down }, { "stat_tap", values.stat_tap }, { "stat_hold", values.stat_hold },
			{ "cost_cash", values.cost_cash.ToString() }, { "cost_gold", values.cost_gold.ToString() },
			{ "button", new MUIButton.ButtonReplacementData(CharacterClickedCallback, this) } });
	}
	
	

	internal void CharacterClickedCallback(MUIElement element)
	{
		OnClick();
	}
}
#pragma warning restore 219, 414
