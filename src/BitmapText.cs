/*
 * Lays out a string in one bitmap font and produces a quad mesh: vertices, UVs and one triangle
 * list per font page. Layout runs through static pools shared by every instance: a pool of
 * LineDesc lines and a pool of character slots. UpdateMeshBuffers refills them on each call, so
 * anything read from them is valid only until the next layout. BitmapTextRenderer sets the fields,
 * calls UpdateMeshBuffers and copies the result into a Mesh.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class BitmapText
{
	/// <summary>
	/// One laid-out line: a run of consecutive slots in the shared character pool, starting at
	/// firstCharPoolIndex.
	/// </summary>
	private class LineDesc
	{
		public class CharDesc
		{
			public int ID;
			public char Character;
			public float Width;
			public float Height;
			public float XOffset;
			public float YOffset;
			public float XAdvance;
			public float BaselineShift;
			public float HorzScale;
		}
		public float lineYStart;
		public float leading;
		private int numWords;
		private float maxWidth;
		private static int charPoolSize;
		private static int[] characterIds;
		/// <summary>
		/// Slots are reused across layouts; Init and AddChar hand them out in order.
		/// </summary>
		internal static CharDesc[] characters;
		internal static Rect[] screenCoords;
		private static int itemsInPool;
		internal int firstCharPoolIndex;
		internal int numChars;
		internal float lineWidth;
		public float maxHeight;
		public LineDesc(float maxWidth)
		{
			this.maxWidth = maxWidth;
		}
		public static void InitBuffers(int maxNumChars)
		{
			// The pools only grow, so a smaller request keeps the larger arrays.
			if (characters == null || charPoolSize < maxNumChars)
			{
				charPoolSize = maxNumChars;
				characterIds = new int[maxNumChars];
				characters = new CharDesc[maxNumChars];
				screenCoords = new Rect[maxNumChars];
				for (int i = 0; i < maxNumChars; i++)
				{
					characters[i] = new CharDesc();
				}
			}
			// Every layout starts writing at slot 0.
			itemsInPool = 0;
		}
		public void Init(float maxWidth, float maxHeight)
		{
			this.maxWidth = maxWidth;
			this.maxHeight = maxHeight;
			// A line's slots begin where the previous line's slots end. Lines must therefore be
			// filled one after another, and a new line started only once the last one is final.
			firstCharPoolIndex = itemsInPool;
			numChars = 0;
			numWords = 0;
			lineWidth = 0f;
		}
		public static void ClearMemoryPool()
		{
		}
		// Adds a character, kerned against the one before; false when the line is now wider than its maximum.
		public bool AddChar(BitmapCharInfo info, float kerning, float scaleX, float scaleY)
		{
			CharDesc d = characters[itemsInPool];
			characterIds[itemsInPool++] = info.Character;
			numChars++;
			d.ID = info.Character;
			d.Character = info.Character;
			d.Width = info.Region.width * scaleX;
			d.Height = info.Region.height * scaleY;
			d.XOffset = (info.XOffset + kerning) * scaleX;
			d.YOffset = info.YOffset * scaleY;
			d.XAdvance = (info.XAdvance + kerning) * scaleX;
			lineWidth += d.XAdvance;
			if (info.Character == ' ')
			{
				numWords++;
			}
			// A maxWidth of zero or less means no width limit.
			return maxWidth <= 0f || lineWidth <= maxWidth;
		}
		public void RemoveLastCharFromLine()
		{
			// This is only valid for the newest line, since it gives back the last slot of the
			// whole pool.
			itemsInPool--;
			numChars--;
			lineWidth -= characters[itemsInPool].XAdvance;
		}
		public void GenerateScreenCoordinates()
		{
			GenerateScreenCoordinates(false);
		}
		// Each character's rectangle in UI pixels, the line's top at lineYStart, y upwards.
		public void GenerateScreenCoordinates(bool fixedHeight)
		{
			float pen = 0f;
			for (int i = firstCharPoolIndex; i < firstCharPoolIndex + numChars; i++)
			{
				CharDesc d = characters[i];
				// Kerning is already folded into XOffset and XAdvance, so the pen simply adds the
				// advances.
				screenCoords[i] = new Rect(pen + d.XOffset, lineYStart - d.YOffset - d.Height, d.Width, d.Height);
				pen += d.XAdvance;
			}
		}
		public void AdjustWidth(float width)
		{
			for (int i = firstCharPoolIndex; i < firstCharPoolIndex + numChars; i++)
			{
				screenCoords[i].x += width;
			}
		}
	}
	/// <summary>
	/// The cursor is drawn only if the font has a glyph for this character; otherwise layout skips
	/// it like any missing character.
	/// </summary>
	public const char cursorChar = '\u0006';
	public BitmapFont font;
	public TextAlignment align;
	public TextVAlignment vAlign;
	public TextStyle[] styles;
	public float scaleX;
	public float scaleY;
	public float width;
	public float height;
	public int numPrefixChars;
	public int textScrollStartIndex;
	public bool scrollStartsFromRight;
	public float additionalLineLeading;
	public Rect nonClippedBounds;
	public float actualWidth;
	public float actualHeight;
	public float minimalWidth;
	public float maxHeight;
	public float firstLineHeight;
	public int[][] trianglesPerSubmesh;
	private static int currentLineIndex;
	public bool AllowWordWrap = true;
	internal bool preserveTinyPaddingError;
	internal bool preserveMaxHeightError;
	internal bool preserveFalseTextBounds;
	private TextStyle _DefaultStyle;
	private static NumberFormatInfo numberFormatInfo;
	private static string hexColorTagPrefix;
	private static string hexColorTagSuffix;
	private static LineDesc[] linePool = null;
	public Vector3[] vertices = new Vector3[0];
	public Vector2[] uvs = new Vector2[0];
	public static void InitBuffers(int maxNumChars, int maxNumLines)
	{
		if (linePool == null || linePool.Length < maxNumLines)
		{
			linePool = new LineDesc[maxNumLines];
			for (int i = 0; i < maxNumLines; i++)
			{
				linePool[i] = new LineDesc(0f);
			}
		}
		LineDesc.InitBuffers(maxNumChars);
	}
	// Lays the text out in lines (breaking at newlines, and between words past the width when wrapping),
	// aligned about x and placed from y by vAlign, into vertices, uvs and one triangle list per font page.
	public void UpdateMeshBuffers(string text, float x, float y)
	{
		// The character pool gets at least one slot per input character, since each character
		// fills at most one.
		InitBuffers(Math.Max(text.Length, MUISystem.MAX_NUM_CHARS), MUISystem.MAX_NUM_LINES);
		float sx = scaleX * font.texScale;
		float sy = scaleY * font.texScale;
		// Each new line starts this many scaled pixels below the previous one.
		float lineHeight = font.lineSpacing * sy + additionalLineLeading;
		maxHeight = font.maxHeight * sy;
		currentLineIndex = 0;
		LineDesc line = linePool[0];
		line.Init(width, maxHeight);
		line.lineYStart = 0f;
		int wordStart = 0;
		BitmapCharInfo info;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			// Characters the font lacks are skipped. A newline starts a new line with no word
			// carried over.
			if (c == '\n' || !font.charInfos.TryGetValue(c, out info))
			{
				if (c == '\n')
				{
					line = NextLine(lineHeight);
					wordStart = i + 1;
				}
				continue;
			}
			if (c == ' ')
			{
				wordStart = i + 1;
			}
			// Starting at wordStart - 1 takes in the space before the current word, so wordGlyphs
			// counts that space plus the word's glyphs so far. Glyphs clamps the start to 0 for
			// the first word.
			int wordGlyphs = Glyphs(text, wordStart - 1, i + 1);
			// The character stays if it fits, if wrapping is off, if it is a space, or if the word
			// and its space already fill the whole line, so a lone long word overflows. Example:
			// for "ab cd" where "ab c" fits but "ab cd" does not, wordGlyphs at d is 3 and the
			// line holds 5, so " cd" is taken back and "cd" starts the next line.
			if (line.AddChar(info, Kerning(text, i), sx, sy) || !AllowWordWrap || c == ' ' || line.numChars <= wordGlyphs)
			{
				continue;
			}
			// The word moves to a new line, without the space before it.
			for (int k = 0; k < wordGlyphs; k++)
			{
				line.RemoveLastCharFromLine();
			}
			line = NextLine(lineHeight);
			for (int k = wordStart; k <= i; k++)
			{
				if (font.charInfos.TryGetValue(text[k], out info))
				{
					// The word's first character is not kerned against the space left behind. The
					// return value is ignored, so a word wider than the line overflows its own
					// line.
					line.AddChar(info, k > wordStart ? Kerning(text, k) : 0f, sx, sy);
				}
			}
		}
		// currentLineIndex is the index of the last pool line used.
		int numLines = currentLineIndex + 1;
		actualWidth = 0f;
		int numChars = 0;
		for (int l = 0; l < numLines; l++)
		{
			actualWidth = Math.Max(actualWidth, linePool[l].lineWidth);
			numChars += linePool[l].numChars;
		}
		minimalWidth = actualWidth;
		// Height counts whole lines, not glyph extents.
		actualHeight = numLines * lineHeight;
		firstLineHeight = lineHeight;
		// vAlign 0, 1 or 2 puts the block's top at y, half its height above y, or its full height
		// above y. Example: 3 lines of 20 with vAlign 1 give top 30, so the text spans y + 30 down
		// to y - 30.
		float top = actualHeight * (int)vAlign / 2f;
		// Bounds are in the same unscaled units as the vertices and are offset by the widest line
		// times align / 2.
		nonClippedBounds = new Rect(x - actualWidth * (int)align / 2f, y + top - actualHeight, actualWidth, actualHeight);
		vertices = new Vector3[numChars * 4];
		uvs = new Vector2[numChars * 4];
		var triangles = new System.Collections.Generic.List<int>[font.numPages];
		for (int p = 0; p < font.numPages; p++)
		{
			triangles[p] = new System.Collections.Generic.List<int>();
		}
		int v = 0;
		for (int l = 0; l < numLines; l++)
		{
			line = linePool[l];
			line.GenerateScreenCoordinates();
			// Each line is shifted by its own width times align / 2: with align 1 every line is
			// centred on x, and with 2 it ends at x.
			line.AdjustWidth(-line.lineWidth * (int)align / 2f);
			for (int i = line.firstCharPoolIndex; i < line.firstCharPoolIndex + line.numChars; i++)
			{
				Rect r = LineDesc.screenCoords[i];
				// The character is looked up again to get its page and UVs. Every character in the
				// pool has an entry, since only glyphs are added.
				info = font.charInfos[LineDesc.characters[i].Character];
				Rect uv = info.UVRegion;
				// Corners go bottom-left, top-left, top-right, bottom-right, and the UVs follow
				// the same order.
				vertices[v] = new Vector3(r.xMin, r.yMin, 0f);
				vertices[v + 1] = new Vector3(r.xMin, r.yMax, 0f);
				vertices[v + 2] = new Vector3(r.xMax, r.yMax, 0f);
				vertices[v + 3] = new Vector3(r.xMax, r.yMin, 0f);
				uvs[v] = new Vector2(uv.xMin, uv.yMin);
				uvs[v + 1] = new Vector2(uv.xMin, uv.yMax);
				uvs[v + 2] = new Vector2(uv.xMax, uv.yMax);
				uvs[v + 3] = new Vector2(uv.xMax, uv.yMin);
				// The two triangles per quad go into the list for the glyph's page, with indices
				// into the one shared vertex array.
				triangles[info.Page].AddRange(new int[] { v, v + 1, v + 2, v, v + 2, v + 3 });
				v += 4;
			}
		}
		trianglesPerSubmesh = Array.ConvertAll(triangles, t => t.ToArray());
		// The lines were built with the first line's top at 0, so this moves the block to x and to
		// y + top.
		OffsetMesh(vertices, x, y + top);
	}
	private LineDesc NextLine(float lineHeight)
	{
		// Precondition: the text needs no more lines than the line pool holds, which is at least
		// MUISystem.MAX_NUM_LINES.
		LineDesc line = linePool[++currentLineIndex];
		line.Init(width, maxHeight);
		// Line n's top lies n line heights below the first line's top.
		line.lineYStart = -currentLineIndex * lineHeight;
		line.leading = lineHeight;
		return line;
	}
	private int Glyphs(string text, int from, int to)
	{
		int n = 0;
		for (int i = Math.Max(from, 0); i < to; i++)
		{
			n += font.charInfos.ContainsKey(text[i]) ? 1 : 0;
		}
		return n;
	}
	private float Kerning(string text, int i)
	{
		if (i == 0)
		{
			return 0f;
		}
		// Kerning is stored on the right-hand character. The pair whose LeftChar matches the
		// preceding text character, whatever that character is, gives the amount. This is only
		// called for characters the font has.
		foreach (KerningPair pair in font.charInfos[text[i]].KerningPairs)
		{
			if (pair.LeftChar == text[i - 1])
			{
				return pair.Amount;
			}
		}
		return 0f;
	}
	public void OffsetMesh(Vector3[] vertexBuffer, float x, float y)
	{
		for (int i = 0; i < vertexBuffer.Length; i++)
		{
			vertexBuffer[i] += new Vector3(x, y, 0f);
		}
	}
}
