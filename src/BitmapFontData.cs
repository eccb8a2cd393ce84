/*
 * Serialized font description stored as an asset: line metrics, page count, and per-character
 * records that BitmapFont converts into its runtime lookup.
 */
using System;
using UnityEngine;

[Serializable]
public class BitmapFontData : ScriptableObject
{
	public int baseLine;
	public int lineSpacing;
	public int fontSize;
	public string fontFace;
	public int[] padding;
	public int numPages;
	public SerializableBitmapCharInfo[] charInfos;
}
[Serializable]
public class SerializableBitmapCharInfo
{
	/// <summary>
	/// Stored as an int code and cast to char by BitmapFont.
	/// </summary>
	public int Character;
	/// <summary>
	/// Pixel rectangle on its page, with y measured from the page top.
	/// </summary>
	public Rect Region;
	public int XOffset;
	public int YOffset;
	public int XAdvance;
	public int Page;
	public SerializableKerningPair[] KerningPairs;
}
[Serializable]
public class SerializableKerningPair
{
	public int LeftChar;
	public int RightChar;
	public int Amount;
	public SerializableKerningPair(char leftChar, char rightChar, int amount)
	{
		LeftChar = leftChar;
		RightChar = rightChar;
		Amount = amount;
	}
}
