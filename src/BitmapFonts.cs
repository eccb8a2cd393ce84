/*
 * Asset listing every font style, loaded once from Resources under RESOURCE_NAME. It hands out
 * BitmapFont objects and caches each built font per style.
 */
using System.Collections.Generic;
using UnityEngine;

public class BitmapFonts : ScriptableObject
{
	public const string RESOURCE_NAME = "MUIBitmapFonts";
	public const string FONT_OUTPUT_FOLDER = "Assets/Resources/BitmapFonts";
	public const string FONT_RES_FOLDER = "BitmapFonts";
	private static BitmapFonts _instance;
	public List<BitmapFontCreationParams> fonts;
	private Dictionary<BitmapFontCreationParams, BitmapFont> loadedFonts;
	// The font of the style (the first font when none has that style), loaded from FONT_RES_FOLDER once:
	// its data asset and a texture per page, "<name>_<page>".
	public static BitmapFont GetFont(string styleName, out BitmapFontCreationParams fontParams)
	{
		if (_instance == null)
		{
			_instance = Resources.Load<BitmapFonts>(RESOURCE_NAME);
			// The cache exists only on the loaded instance and is created here, since a Dictionary
			// field is not serialized.
			_instance.loadedFonts = new Dictionary<BitmapFontCreationParams, BitmapFont>();
		}
		// An unknown style name falls back to the first listed font.
		fontParams = _instance.fonts.Find(f => f.styleName == styleName) ?? _instance.fonts[0];
		BitmapFont font;
		if (!_instance.loadedFonts.TryGetValue(fontParams, out font))
		{
			string path = FONT_RES_FOLDER + "/" + fontParams.name;
			BitmapFontData data = Resources.Load<BitmapFontData>(path);
			Texture2D[] textures = new Texture2D[data.numPages];
			for (int i = 0; i < data.numPages; i++)
			{
				// Page i's texture carries the font name with _i appended, e.g. name_0 and name_1
				// for a two-page font.
				textures[i] = Resources.Load<Texture2D>(path + "_" + i);
			}
			// The font is built with the style's distance-field texture scale and font size. Its
			// control textures are numPages null slots.
			font = new BitmapFont(data, textures, new Texture2D[data.numPages], fontParams.distanceFieldTexScale, fontParams.distanceFieldFontSize);
			_instance.loadedFonts.Add(fontParams, font);
		}
		return font;
	}
	public void AddNewFont(BitmapFontCreationParams fontParams)
	{
	}
	public void RemoveFont(int idx)
	{
	}
}
