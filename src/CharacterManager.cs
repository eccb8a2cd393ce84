/// <summary>
/// Finds the character data that belongs to a managed entry (the character with the entry's id).
/// </summary>
public class CharacterManager
{
	static CharacterManager instance;

	public static CharacterManager Instance()
	{
		if (instance == null)
		{
			instance = new CharacterManager();
		}
		return instance;
	}

	public ManagedEntry GetCharacterData(ManagedEntry entry)
	{
		foreach (CharacterEntryDataWrapper wrapper in AssetManager.Instance().FindObjectsOfType(typeof(CharacterEntryDataWrapper)))
		{
			foreach (CharacterEntry character in wrapper.data.entries)
			{
				if (character.id == entry.id)
				{
					return character;
				}
			}
		}
		return null;
	}
}
