/*
 * Defines a shop row of several stickers in numbered slots (icon0, button0, ...). Each button
 * passes its sticker to that sticker's own click handler, which opens the sticker purchase screen.
 * No row is made when there are no stickers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

#pragma warning disable 219, 414

[Serializable]
public class StickerPurchaseEntry : ListEntryData
{
	[DefaultNameField]
	[RequireType(typeof(StickerEntry))]
	public ManagedEntryRef[] stickerEntries = null;

	protected override Transform CreateIfValid()
	{
		if (stickerEntries == null || stickerEntries.Length == 0)
			return null;
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		Dictionary<string, object> replacements = new Dictionary<string, object>();
		for (int i = 0; i < stickerEntries.Length; i++)
		{
			StickerEntry sticker = stickerEntries[i].GetData<StickerEntry>();
			replacements["icon" + i] = sticker.icon.Get<Texture2D>();
			replacements["button" + i] = new MUIButton.ButtonReplacementData(StickerClickedCallback, sticker);
		}
		Util.DoReplacements(t, replacements);
	}
	

	void StickerClickedCallback(MUIElement element)
	{
		((StickerEntry)element.customData).StickerClickedCallback(element);
	}
}
#pragma warning restore 219, 414
