/*
 * Defines a sticker: an equippable item whose row button, set after the base row, opens the
 * sticker purchase screen instead of buying directly.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414
[Serializable]
public class StickerEntry : EquippableEntry
{
	
	public override void Refresh(Transform t)
	{
		base.Refresh(t);
		Util.DoReplacements(t, "button", new MUIButton.ButtonReplacementData(StickerClickedCallback, this));
	}

	// opens the sticker purchase screen for this sticker
	internal void StickerClickedCallback(MUIElement element)
	{
		// Takes the first GUIStickerPurchaseScreen found, inactive ones included.
		GUIStickerPurchaseScreen screen = (GUIStickerPurchaseScreen)Resources.FindObjectsOfTypeAll(typeof(GUIStickerPurchaseScreen))[0];
		screen.stickerEntry = this;
		GUIManager.ChangeScreen(screen, true, false);
	}
}
#pragma warning restore 219, 414
