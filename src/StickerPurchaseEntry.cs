using System;
using UnityEngine;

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
	}
	

	void StickerClickedCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
