using System.Linq;
using UnityEngine;
using Xunit;

public class UiTextTests
{
	static BitmapTextRenderer Text(TextAlignment align = TextAlignment.Left, TextVAlignment vAlign = TextVAlignment.Top, float maxWidth = 0f)
	{
		BitmapTextRenderer text = UiKit.Make<BitmapTextRenderer>();
		text.align = align;
		text.vAlign = vAlign;
		text.maxWidth = maxWidth;
		return UiKit.On(text);
	}

	static Mesh MeshOf(BitmapTextRenderer t) { return t.GetComponent<MeshFilter>().sharedMesh; }

	[Fact]
	public void TextIsLaidOutKernedWithCursorColourAndLocalizedEntries()
	{
		UiKit.System();
		BitmapTextRenderer text = Text();
		text.SetText("AV");
		Mesh mesh = MeshOf(text);
		Assert.Equal(8, mesh.vertexCount);
		Assert.Equal(new[] { 0f, 0.1f, 0.08f, 0.18f }, mesh.vertices.Select(v => (float)System.Math.Round(v.x, 4)).Distinct());
		Assert.Equal(-0.2f, mesh.vertices.Min(v => v.y), 4);
		Assert.Equal(new Vector2(0f, 0.6875f), mesh.uv[0]);
		Assert.Equal(new Vector2(0.15625f, 1f), mesh.uv[2]);
		text.SetColor(Color.black);
		Assert.All(mesh.colors, c => Assert.Equal(Color.black, c));
		text.cursorEnabled = true;
		text.cursorIndex = 1;
		Engine.Step();
		Assert.Equal(12, MeshOf(text).vertexCount);
		text.Replace(text.replacementKey, 100);
		Assert.Equal("OK", text.text);
		Assert.NotNull(text.GetComponent<MeshRenderer>().sharedMaterial);
	}

	[Fact]
	public void TextWrapsBetweenWordsAndAlignsEachLine()
	{
		UiKit.System();
		BitmapTextRenderer left = Text(TextAlignment.Left, TextVAlignment.Top, 25f);
		left.SetText("AB AB");
		Assert.Equal(48f, left.bitmapText.actualHeight);
		Assert.Equal(20f, left.bitmapText.actualWidth);
		Assert.Equal(-0.44f, MeshOf(left).vertices.Min(v => v.y), 4);
		BitmapTextRenderer centre = Text(TextAlignment.Center, TextVAlignment.Bottom, 25f);
		centre.SetText("AB AB");
		Assert.Equal(-0.1f, MeshOf(centre).vertices.Min(v => v.x), 4);
		Assert.Equal(0.48f, MeshOf(centre).vertices.Max(v => v.y), 4);
		BitmapTextRenderer right = Text(TextAlignment.Right);
		right.SetText("AB\nA");
		Assert.Equal(new[] { -0.2f, -0.1f, 0f }, MeshOf(right).vertices.Select(v => (float)System.Math.Round(v.x, 4)).Distinct().OrderBy(x => x));
		Assert.Equal(-0.1f, MeshOf(right).vertices.Skip(8).Min(v => v.x), 4);
	}
}
