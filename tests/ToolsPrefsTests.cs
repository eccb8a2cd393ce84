/*
 * Checks that EncryptedPlayerPrefs stores the plain int together with the index of the key it used
 * and an MD5 check value. It does this by recomputing that hash from the private key, the chosen
 * key and the value.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class ToolsPrefsTests
{
	[Fact]
	public void EncryptedPrefsStoreTheValueWithItsHashAndKeyIndex()
	{
		World.Fresh();
		EncryptedPlayerPrefs.privateKey = "game";
		try
		{
			EncryptedPlayerPrefs.SetInt("coins", 42);
			Assert.Equal(42, PlayerPrefs.GetInt("coins"));
			int used = PlayerPrefs.GetInt("coins_used_key", -1);
			Assert.InRange(used, 0, EncryptedPlayerPrefs.keys.Length - 1);
			// The hash input is "int_", the private key, "_", the key at the stored index, "_" and
			// the value. It is hashed as UTF-8 and compared as lowercase hex.
			string hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("int_game_" + EncryptedPlayerPrefs.keys[used] + "_42"))).ToLowerInvariant();
			Assert.Equal(hash, PlayerPrefs.GetString("coins_encryption_check"));
		}
		finally
		{
			// privateKey is static, so it is cleared for the tests that follow.
			EncryptedPlayerPrefs.privateKey = null;
		}
	}
}
