/*
 * Style settings for a span of text from index from to index to: font, size, color, leading,
 * tracking, baseline shift, capitals and scaling.
 */
using System;
using UnityEngine;

[Serializable]
public class TextStyle
{
	public int from;
	public int to;
	public string font;
	public string trueFont;
	public float size;
	public float[] color;
	public float leading;
	public int tracking;
	public float baselineShift;
	public bool allCaps;
	public float scaleHorz;
	public float scaleVert;
	public TextStyle()
	{
	}
	public TextStyle(TextStyle style)
	{
	}
}
