using System;
using UnityEngine;

#pragma warning disable 219, 414
[Serializable]
public class StickerEntry : EquippableEntry
{
	
	public override void Refresh(Transform t)
	{
	}

	void StickerClickedCallback(MUIElement element)
	{

	}
}
#pragma warning restore 219, 414
