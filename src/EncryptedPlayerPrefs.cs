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

	public static void SaveEncryption(string key, string type, string value)
	{
	}
	
	public static void SetInt(string key, int value)
	{
	}
	
	public static void SetFloat(string key, float value)
	{
	}

	public static void SetString(string key, string value)
	{
	}
	
	public static void SetBool(string key, bool value)
	{
	}
	
	public static void SetDictionary(string key, Hashtable value)
	{
	}
}
