/*
 * Check string for a saved value: the MD5 digest of its text, as lower-case hex.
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
			return Transform(value.ToString(CultureInfo.InvariantCulture));
		}

		public static string Transform(string text)
		{
			byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text));
			return Convert.ToHexString(hash).ToLowerInvariant();
		}
	}
}
