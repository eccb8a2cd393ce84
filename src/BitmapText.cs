using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class BitmapText
{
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
		private static CharDesc[] characters;
		private static Rect[] screenCoords;
		private static int itemsInPool;
		private int firstCharPoolIndex;
		private int numChars;
		private float lineWidth;
		public float maxHeight;
		public LineDesc(float maxWidth)
		{
			this.maxWidth = maxWidth;
		}
		public static void InitBuffers(int maxNumChars)
		{
		}
		public void Init(float maxWidth, float maxHeight)
		{
		}
		public static void ClearMemoryPool()
		{
		}
		public void RemoveLastCharFromLine()
		{
		}
		public void GenerateScreenCoordinates()
		{
		}
		public void GenerateScreenCoordinates(bool fixedHeight)
		{
		}
		public void AdjustWidth(float width)
		{
		}
	}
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
	public static void InitBuffers(int maxNumChars, int maxNumLines)
	{
	}
	public void UpdateMeshBuffers(string text, float x, float y)
	{
	}
	public void OffsetMesh(Vector3[] vertexBuffer, float x, float y)
	{
	}
}
