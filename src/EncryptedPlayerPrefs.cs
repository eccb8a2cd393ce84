/*
 * Static helpers that store int, float, string, bool and Hashtable values under a key, alongside
 * SaveEncryption, which takes a key, a type name and a value. The keys string array and the
 * privateKey string are public and static, so every caller shares them.
 */
using UnityEngine;
using System.Collections;

// note: this is probably still hackable but at least it should not be as easy to read / edit values in the registry
public class EncryptedPlayerPrefs
{
	public static System.String[] keys =
		{
		"SALT_PLACEHOLDER_1", "SALT_PLACEHOLDER_2", "SALT_PLACEHOLDER_3", "SALT_PLACEHOLDER_4", "SALT_PLACEHOLDER_5",
		"SALT_PLACEHOLDER_6", "SALT_PLACEHOLDER_7", "SALT_PLACEHOLDER_8", "SALT_PLACEHOLDER_9", "SALT_PLACEHOLDER_10"
    };

	/// <summary>
	/// Starts null until assigned.
	/// </summary>
	public static string privateKey = null; //make it unique! at the very least for your game......

	/// <summary>
	/// Stores, beside the key's value, the MD5 hash of the type, privateKey, one of the keys and the
	/// value (under key_encryption_check) and which of the keys it took (under key_used_key).
	/// </summary>
	public static void SaveEncryption(string key, string type, string value)
	{
		int keyIndex = Random.Range(0, keys.Length);
		PlayerPrefs.SetString(key + "_encryption_check", GameLogic.EncryptionMD5.Transform(type + "_" + privateKey + "_" + keys[keyIndex] + "_" + value));
		PlayerPrefs.SetInt(key + "_used_key", keyIndex);
	}
	
	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		SaveEncryption(key, "int", value.ToString());
	}
	
	public static void SetFloat(string key, float value)
	{
		PlayerPrefs.SetFloat(key, value);
		SaveEncryption(key, "float", value.ToString());
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		SaveEncryption(key, "string", value);
	}
	
	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
		SaveEncryption(key, "bool", value ? "1" : "0");
	}
	
	// Stored as a string of key=value; pairs.
	public static void SetDictionary(string key, Hashtable value)
	{
		string text = "";
		foreach (DictionaryEntry entry in value)
		{
			text += entry.Key + "=" + entry.Value + ";";
		}
		SetString(key, text);
	}
}
