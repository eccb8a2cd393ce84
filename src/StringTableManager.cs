/// <summary>
/// Looks string keys up among the game's localized strings (by name); a key with no entry stands for itself.
/// </summary>
public static class StringTableManager
{
	public static string GetString(string key)
	{
		LocalizedStringEntry entry = JsonManager.GetEntry<LocalizedStringEntry>(key);
		return entry == null ? key : entry.text;
	}

	public static string GetKey2(string key1, string key2)
	{
		return GetString(key1) + GetString(key2);
	}

	public static string GetKey3(string key1, string key2, string key3)
	{
		return GetString(key1) + GetString(key2) + GetString(key3);
	}
}
