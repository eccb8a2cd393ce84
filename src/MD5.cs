/*
 * Reversible transforms for the values that SaveDataInterface.DataEntry writes to PlayerPrefs. Each
 * value is mixed with the MD5 digest of the password at keyIdx followed by the entry's name, and the
 * matching Reverse call with the same key and name gives the value back.
 */
using System;
using System.Text;

namespace GameLogic
{
	public static class MD5
	{
		public static string[] passwords =
		{
			"PASSWORD_PLACEHOLDER_1", "PASSWORD_PLACEHOLDER_2", "PASSWORD_PLACEHOLDER_3", "PASSWORD_PLACEHOLDER_4"
		};

		private static byte[] Key(int keyIdx, string name)
		{
			return System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(passwords[keyIdx] + name));
		}

		private static byte[] Mix(byte[] bytes, int keyIdx, string name)
		{
			byte[] key = Key(keyIdx, name);
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] ^= key[i % key.Length];
			}
			return bytes;
		}

		public static int TransformValueInt(int value, int keyIdx, string name)
		{
			return value ^ BitConverter.ToInt32(Key(keyIdx, name), 0);
		}

		public static int ReverseTransformValueInt(int value, int keyIdx, string name)
		{
			return TransformValueInt(value, keyIdx, name);
		}

		// only the mantissa bits are mixed, so a finite float stays finite
		public static float TransformValueFloat(float value, int keyIdx, string name)
		{
			int mask = BitConverter.ToInt32(Key(keyIdx, name), 0) & 0x007FFFFF;
			return BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(value) ^ mask);
		}

		public static float ReverseTransformValueFloat(float value, int keyIdx, string name)
		{
			return TransformValueFloat(value, keyIdx, name);
		}

		public static string TransformValueString(string value, int keyIdx, string name)
		{
			return Convert.ToBase64String(Mix(Encoding.UTF8.GetBytes(value), keyIdx, name));
		}

		public static string ReverseTransformValueString(string value, int keyIdx, string name)
		{
			return Encoding.UTF8.GetString(Mix(Convert.FromBase64String(value), keyIdx, name));
		}

		public static int TransformValueBool(bool value, int keyIdx, string name)
		{
			return TransformValueInt(value ? 1 : 0, keyIdx, name);
		}

		public static bool ReverseTransformValueBool(int value, int keyIdx, string name)
		{
			return ReverseTransformValueInt(value, keyIdx, name) != 0;
		}
	}
}
