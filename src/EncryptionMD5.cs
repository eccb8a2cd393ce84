/*
 * Check string for a saved int: the MD5 digest of the value, as lower-case hex.
 */
using System;
using System.Globalization;
using System.Text;

namespace GameLogic
{
	public static class EncryptionMD5
	{
		public static string Transform(int value)
		{
			byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(value.ToString(CultureInfo.InvariantCulture)));
			return Convert.ToHexString(hash).ToLowerInvariant();
		}
	}
}
