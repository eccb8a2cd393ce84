#pragma warning disable 414
using System;
using UnityEngine;

#pragma warning disable 219, 414
[Serializable]
public class CharacterEntry : EquippableEntry
{
	public string scene;
					
	public bool isFemale;
	public LevelProgressionValues[] levelProgression;
	// the character's own data, named by data.name
	public CharacterEntryDataWrapper character;
	
	public override void Refresh(Transform t)
	{
	}
	
	

	void CharacterClickedCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
