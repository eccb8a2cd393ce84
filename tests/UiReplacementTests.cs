using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiReplacementTests
{
	[Fact]
	public void DoReplacementsReachesEachReplaceableWithItsKey()
	{
		UiKit.System();
		var screen = new GameObject("Screen");
		Transform panel = UiKit.On(UiKit.Make<SkinManager>(screen.transform)).transform;
		T Add<T>(string key) where T : Replaceable
		{
			T r = UiKit.Make<T>(panel);
			r.replacementKey = key;
			if (r.GetComponent<MUIImage>() != null) r.GetComponent<MUIImage>().width = 100;
			return UiKit.On(r);
		}
		MUIImage image = Add<MUIImage>("img");
		MUIButton button = Add<MUIButton>("btn"), off = Add<MUIButton>("off");
		MUIProgressBar bar = Add<MUIProgressBar>("bar");
		MUITextField field = Add<MUITextField>("field");
		BitmapTextRenderer label = Add<BitmapTextRenderer>("label");
		object clicked = null;
		Util.DoReplacements(screen.transform, new Dictionary<string, object> {
			{ "img", Color.black }, { "btn", new MUIButton.ButtonReplacementData(e => clicked = e.customData, "row") }, { "off", true },
			{ "bar", 0.5f }, { "field", "AB" }, { "label", "BA" } });
		Assert.All(image.GetComponent<MeshFilter>().sharedMesh.colors, c => Assert.Equal(Color.black, c));
		button.SimulateClick();
		Assert.Equal("row", clicked);
		Assert.Equal(MUIElement.State.Disabled, off.elementState);
		Assert.Equal(50f, bar.GetComponent<MUIImage>().width);
		Assert.Equal("AB", field.GetComponent<BitmapTextRenderer>().text);
		Assert.Equal("BA", label.text);
		Util.DoReplacements(screen.transform, "label", 100);
		Assert.Equal("OK", label.text);
	}
}
