/*
 * Describes one font style: the font asset name, the scale it is drawn at, and its rendering
 * settings. These include the distance-field alpha and outline ranges, which BitmapTextRenderer
 * copies unless it overrides them. Equality and hashing use the style name alone, so BitmapFonts
 * can key its cache of loaded fonts by these objects.
 */
using System;
using UnityEngine;

[Serializable]
public partial class BitmapFontCreationParams : IEquatable<BitmapFontCreationParams>
{
	public string styleName;
	public string name;
	public bool bold;
	public bool italic;
	public float alphaMin;
	public float alphaMax;
	public float outlineMin;
	public float outlineMax;
	public SystemLanguage language;
	public float scale;
	public int distanceFieldFontSize;
	public int distanceFieldTexScale;
	public int distanceFieldPixelSpread;
	// A style name identifies a font: BitmapFontCreationParams(styleName) is the lookup key.
	public bool Equals(BitmapFontCreationParams other)
	{
		return other != null && styleName == other.styleName;
	}
	public override bool Equals(object obj)
	{
		return Equals(obj as BitmapFontCreationParams);
	}
	public override int GetHashCode()
	{
		// A null style name hashes to 0, which matches Equals treating two null names as equal.
		return styleName == null ? 0 : styleName.GetHashCode();
	}
	public BitmapFontCreationParams(string styleName)
	{
		this.styleName = styleName;
	}
	public BitmapFontCreationParams(string styleName, string fontName, bool bold, bool italic, float alphaMin, float alphaMax, float outlineMin, float outlineMax, Color color, Color outlineColor, float scale, int distanceFieldFontSize, int distanceFieldTexScale, int distanceFieldPixelSpread, SystemLanguage language)
	{
	}
}
