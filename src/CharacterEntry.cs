#pragma warning disable 414
using System;
using UnityEngine;
using P31;

#pragma warning disable 219, 414
[Serializable]
public class CharacterEntry : EquippableEntry
{
	public string scene;
					
	public bool isFemale;
	public LevelProgressionValues[] levelProgression;
	
	public override void Refresh(Transform t)
	{
	}
	
	

	void CharacterClickedCallback(MUIElement element)
	{
	
	}
}
#pragma warning restore 219, 414
