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
	public void AddNewFont(BitmapFontCreationParams fontParams)
	{
	}
	public void RemoveFont(int idx)
	{
	}
}
