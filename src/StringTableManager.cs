using System.Collections.Generic;

/// <summary>
/// Looks string keys up in the string table; a key with no entry stands for itself.
/// </summary>
public static class StringTableManager
{
	public static Dictionary<string, string> table = new Dictionary<string, string>();

	public static string GetString(string key)
	{
		string value;
		return table.TryGetValue(key, out value) ? value : key;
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
