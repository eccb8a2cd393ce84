using UnityEngine;
using Xunit;

public class UiTextFieldTests
{
	static MUITextField Field()
	{
		MUITextField field = UiKit.Make<MUITextField>();
		field.GetComponent<MUITextBounds>().colliderScaleX = field.GetComponent<MUITextBounds>().colliderScaleY = 1f;
		return UiKit.On(field);
	}

	static string Shown(MUITextField f) { return f.GetComponent<BitmapTextRenderer>().text; }

	static void Type(string s) { Input.inputString = s; Engine.Step(); }

	static void Key(KeyCode k) { Input.SetKey(k, true); Engine.Step(); Input.SetKey(k, false); }

	[Fact]
	public void ClickedFieldTakesTypedTextAndSubmitsOnEnter()
	{
		UiKit.System();
		MUITextField field = Field();
		field.SetText("A");
		field.okButton = UiKit.On(UiKit.Make<MUIButton>());
		int submitted = 0, focused = 0;
		field.okButton.SetClickCallback(e => submitted++);
		field.SetFocusCallback(e => focused++);
		Engine.Step();
		UiKit.Mouse(0.05f, -0.1f);
		UiKit.Click();
		Assert.Equal(1, focused);
		Type("BV");
		Assert.Equal("ABV", Shown(field));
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
		Key(KeyCode.LeftArrow);
		Type("V");
		Type("B");
		Assert.Equal("AAVB", Shown(field));
		Type("\b");
		Key(KeyCode.Home);
		Key(KeyCode.Delete);
		Assert.Equal("AB", Shown(field));
		field.secure = true;
		field.SetText("AB");
		Assert.Equal("**", Shown(field));
		Key(KeyCode.Tab);
		Type("B");
		Assert.Equal("B", Shown(next));
		next.emailField = true;
		next.okButton = UiKit.On(UiKit.Make<MUIButton>());
		int submitted = 0;
		next.okButton.SetClickCallback(e => submitted++);
		Type("\n");
		Assert.Equal(0, submitted);
	}
}
