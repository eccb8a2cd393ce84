#pragma warning disable 414
using System;
using UnityEngine;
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
	
	public override void Refresh(Transform t)
	{
	
	}
	

	void CharacterClickedCallback(MUIElement element)
	{
	
	}

	void CharacterUpgradeClickedCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
