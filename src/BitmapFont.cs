/*
 * Builds a runtime bitmap font from its serialized data and page textures. Init copies the font
 * metrics and turns each serialized character into a BitmapCharInfo keyed by character, with a
 * texture-space rectangle and kerning pairs. BitmapText reads these entries to size, place and
 * texture each glyph quad. BitmapCharInfo and KerningPair are the runtime forms of the serialized
 * records.
 */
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
		// Characters without a glyph get zero offsets and zero advance.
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
	// The font's metrics, and each character's region with its place on its page (v upwards) and kerning.
	private void Init(BitmapFontData fontData, Texture2D[] fontTextures, Texture2D[] controlTextures, int texScale, int originalFontSize)
	{
		this.fontData = fontData;
		fontFace = fontData.fontFace;
		fontSize = fontData.fontSize;
		baseLine = fontData.baseLine;
		lineSpacing = fontData.lineSpacing;
		padding = fontData.padding;
		numPages = fontData.numPages;
		textures = fontTextures;
		this.controlTextures = controlTextures;
		this.texScale = texScale;
		this.originalFontSize = originalFontSize;
		charInfos = new Dictionary<char, BitmapCharInfo>();
		maxHeight = 0f;
		foreach (SerializableBitmapCharInfo charData in fontData.charInfos)
		{
			// The page index must lie within fontTextures, because the UVs are relative to that
			// page's size.
			Texture2D page = fontTextures[charData.Page];
			Rect region = charData.Region;
			BitmapCharInfo info = new BitmapCharInfo();
			info.Character = (char)charData.Character;
			info.Region = region;
			// Example: on a 256-pixel-high page, a region at y 0 with height 32 gives v 0.875 and
			// height 0.125, which is the top strip of the texture.
			info.UVRegion = new Rect(region.x / page.width, 1f - (region.y + region.height) / page.height, region.width / page.width, region.height / page.height);
			info.XOffset = charData.XOffset;
			info.YOffset = charData.YOffset;
			info.XAdvance = charData.XAdvance;
			info.Page = charData.Page;
			// A character with no kerning data gets an empty array, so BitmapText.Kerning can loop
			// over it without a null check.
			info.KerningPairs = Array.ConvertAll(charData.KerningPairs ?? new SerializableKerningPair[0], k => new KerningPair((char)k.LeftChar, (char)k.RightChar, k.Amount));
			// A character listed twice keeps its last entry.
			charInfos[info.Character] = info;
			// maxHeight is the greatest extent below the line top (YOffset plus glyph height), in
			// font pixels; BitmapText scales it.
			maxHeight = Math.Max(maxHeight, charData.YOffset + region.height);
		}
		// Each glyph character appears once, in the dictionary's enumeration order.
		characters = new List<char>(charInfos.Keys).ToArray();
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
