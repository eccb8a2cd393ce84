/*
 * Tests BitmapTextRenderer layout, kerning, wrapping, alignment, colour, cursor and localized ids.
 * It also tests MUITextField focus, typing, cursor keys, length limit, masking, tabbing to the
 * next field and submission. Positions are read from mesh vertices in world units, 100 UI pixels
 * to a unit. Typing is fed through Input.inputString and keys through Input.SetKey, each with one
 * engine step.
 */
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

	static Vector3[] Vertices(Component c) { return c.GetComponent<MeshFilter>().sharedMesh.vertices; }

	static MUITextField Field()
	{
		MUITextField field = UiKit.Make<MUITextField>();
		// A collider scale of 1 makes the click area match the text bounds.
		field.GetComponent<MUITextBounds>().colliderScaleX = field.GetComponent<MUITextBounds>().colliderScaleY = 1f;
		return UiKit.On(field);
	}

	static string Shown(MUITextField f) { return f.GetComponent<BitmapTextRenderer>().text; }
	static void Type(string s) { Input.inputString = s; Engine.Step(); }
	/// <summary>
	/// The key is held for one step and then released, so each call acts once.
	/// </summary>
	static void Key(KeyCode k) { Input.SetKey(k, true); Engine.Step(); Input.SetKey(k, false); }

	[Fact]
	public void TextIsLaidOutKernedWithCursorColourAndLocalizedEntries()
	{
		UiKit.System();
		BitmapTextRenderer text = Text();
		text.SetText("AV");
		Mesh mesh = text.GetComponent<MeshFilter>().sharedMesh;
		// A runs from 0 to 0.1 and V is kerned 0.02 into it, running from 0.08 to 0.18. Distinct
		// leaves those four x values.
		Assert.Equal(new[] { 0f, 0.1f, 0.08f, 0.18f }, mesh.vertices.Select(v => (float)System.Math.Round(v.x, 4)).Distinct());
		Assert.Equal(-0.2f, mesh.vertices.Min(v => v.y), 4);
		Assert.Equal(new Vector2(0.15625f, 1f), mesh.uv[2]);
		text.SetColor(Color.black);
		Assert.All(mesh.colors, c => Assert.Equal(Color.black, c));
		text.cursorEnabled = true;
		Engine.Step();
		// The cursor adds a third quad, so A, V and the cursor give 4 vertices each.
		Assert.Equal(12, Vertices(text).Length);
		text.SetText(100);
		// A number is looked up as a localized entry, and id 100 gives OK.
		Assert.Equal("OK", text.text);
	}

	[Fact]
	public void TextWrapsBetweenWordsAndAlignsEachLine()
	{
		UiKit.System();
		BitmapTextRenderer left = Text(TextAlignment.Left, TextVAlignment.Top, 25f);
		left.SetText("AB AB");
		// With maxWidth 25, "AB AB" breaks at the space. actualWidth is then one AB line, 10 + 10
		// = 20 pixels.
		Assert.Equal(20f, left.bitmapText.actualWidth);
		// The second line starts 0.24 down and is 0.2 tall, so it reaches -0.44.
		Assert.Equal(-0.44f, Vertices(left).Min(v => v.y), 4);
		BitmapTextRenderer centre = Text(TextAlignment.Center, TextVAlignment.Bottom, 25f);
		centre.SetText("AB AB");
		// Centred, the 20-pixel line spans -0.1 to 0.1.
		Assert.Equal(-0.1f, Vertices(centre).Min(v => v.x), 4);
		Assert.Equal(0.48f, Vertices(centre).Max(v => v.y), 4);
		BitmapTextRenderer right = Text(TextAlignment.Right);
		right.SetText("AB\nA");
		// Right alignment ends each line at 0, so AB starts at -0.2.
		Assert.Equal(-0.2f, Vertices(right).Min(v => v.x), 4);
		// The first 8 vertices are the AB quads, so the rest belong to the lone A, which starts at
		// -0.1.
		Assert.Equal(-0.1f, Vertices(right).Skip(8).Min(v => v.x), 4);
	}

	[Fact]
	public void ClickedFieldTakesTypedTextAndSubmitsOnEnter()
	{
		UiKit.System();
		MUITextField field = Field();
		field.SetText("A");
		field.okButton = UiKit.On(UiKit.Make<MUIButton>());
		int submitted = 0;
		field.okButton.SetClickCallback(e => submitted++);
		Engine.Step();
		// (0.05, -0.1) falls inside the one-letter text, whose glyph is 0.1 wide and reaches 0.2
		// below the origin.
		UiKit.Mouse(0.05f, -0.1f);
		UiKit.Click();
		Type("BV");
		Assert.Equal("ABV", Shown(field));
		// Enter clicks the OK button and ends editing, so the A typed afterwards is not taken.
		Type("\n");
		Assert.Equal(1, submitted);
		Type("A");
		Assert.Equal("ABV", Shown(field));
	}

	[Fact]
	public void FieldEditsAtTheCursorWithinItsLengthMasksTabsAndChecksItsPattern()
	{
		UiKit.System();
		MUITextField field = Field(), next = Field();
		field.maxLength = 4;
		field.nextFieldForTab = next;
		field.Focus();
		Type("AAB");
		// Left arrow puts the cursor before the B, so V goes in there. The four-character limit
		// then drops the second B.
		Key(KeyCode.LeftArrow);
		Type("VB");
		Assert.Equal("AAVB", Shown(field));
		// Backspace removes the V before the cursor, Home goes to the start and Delete removes the
		// first A, leaving AB.
		Type("\b");
		Key(KeyCode.Home);
		Key(KeyCode.Delete);
		Assert.Equal("AB", Shown(field));
		field.secure = true;
		field.SetText("AB");
		// secure shows one * per character.
		Assert.Equal("**", Shown(field));
		// Tab moves focus to nextFieldForTab, which takes the next typed text.
		Key(KeyCode.Tab);
		Type("B");
		Assert.Equal("B", Shown(next));
		// As an email field, B fails the pattern check, so Enter does not submit.
		next.emailField = true;
		next.okButton = UiKit.On(UiKit.Make<MUIButton>());
		int submitted = 0;
		next.okButton.SetClickCallback(e => submitted++);
		Type("\n");
		Assert.Equal(0, submitted);
	}
}
