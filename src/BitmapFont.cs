using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BitmapFont
{
	public const int DISTANCE_FIELD_FONT_SIZE = 192;
	public const int DISTANCE_FIELD_SCALE = 4;
	public const int DISTANCE_FIELD_SPREAD = 20;
	public string fontFace;
	public int fontSize;
	public Texture2D[] textures;
	public Texture2D[] controlTextures;
	public int baseLine;
	public int lineSpacing;
	public int capToBaselineHeight;
	public int[] padding;
	public float texScale;
	public int numPages;
	public int originalFontSize;
	public float maxHeight;
	public BitmapFontData fontData;
	public char[] characters;
	public Dictionary<char, BitmapCharInfo> charInfos;
	public BitmapFont(BitmapFontData fontData, Texture2D[] fontTextures, Texture2D[] controlTextures, int texScale, int originalFontSize)
	{
		Init(fontData, fontTextures, controlTextures, texScale, originalFontSize);
	}
	public void Reload()
	{
	}
	public void GetOffsets(char character, out int xOffset, out int yOffset, out int xAdvance)
	{
		if (charInfos.ContainsKey(character))
		{
			BitmapCharInfo bitmapCharInfo = charInfos[character];
			xOffset = bitmapCharInfo.XOffset;
			yOffset = bitmapCharInfo.YOffset;
			xAdvance = bitmapCharInfo.XAdvance;
		}
		else
		{
			xOffset = 0;
			yOffset = 0;
			xAdvance = 0;
		}
	}
	private void Init(BitmapFontData fontData, Texture2D[] fontTextures, Texture2D[] controlTextures, int texScale, int originalFontSize)
	{
	}
}
public class BitmapCharInfo
{
	public char Character;
	public Rect UVRegion;
	public Rect Region;
	public int XOffset;
	public int YOffset;
	public int XAdvance;
	public int Page;
	public KerningPair[] KerningPairs;
}
public struct KerningPair
{
	public char LeftChar;
	public char RightChar;
	public int Amount;
	public KerningPair(char leftChar, char rightChar, int amount)
	{
		LeftChar = leftChar;
		RightChar = rightChar;
		Amount = amount;
	}
}
