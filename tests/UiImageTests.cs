/*
 * Tests MUIImage, MUIScreenImage, MUIScreenAnchor, MUIProgressBar and Util.DoReplacements, where
 * 100 UI pixels make one world unit. Each element is built inactive through UiKit.Make,
 * configured, then activated with UiKit.On so it first runs with its settings in place. Results
 * are read from the generated mesh, the renderer's material and the transform.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UiImageTests
{
	static MUIImage Image(float w, float h, MUITextureAsset tex)
	{
		MUIImage image = UiKit.Image(UiKit.Make<MUIImage>().gameObject, w, h, TextAnchor.UpperLeft);
		image.textureAsset = tex;
		return UiKit.On(image);
	}

	[Fact]
	public void ImageBuildsMeshSharesMaterialAndTruncates()
	{
		UiKit.System();
		MUITextureAsset tex = UiKit.Texture(100, 50);
		MUIImage a = Image(200, 100, tex), b = Image(10, 10, tex);
		Mesh mesh = a.GetComponent<MeshFilter>().sharedMesh;
		// UpperLeft anchoring puts the mesh right of and below the origin. A 200 x 100 image spans
		// 2 x 1 units, centred at (1, -0.5).
		Assert.Equal(new Vector3(1f, -0.5f, 0f), mesh.bounds.center);
		Material shared = a.mr.sharedMaterial;
		// Images with the same texture share one material until one of them changes it.
		Assert.Same(shared, b.mr.sharedMaterial);
		a.SetGray(true);
		b.SetGray(true);
		b.SetWidth(200);
		Engine.Step();
		// Once both are gray the original shared material has been destroyed by the step, which
		// Unity's overloaded == reports as null.
		Assert.True(shared == null);
		// SetWidth rebuilds the mesh, so 200 pixels give 2 units.
		Assert.Equal(2f, b.GetComponent<MeshFilter>().sharedMesh.bounds.size.x, 4);
		a.SetColor(Color.black);
		Assert.All(mesh.colors, c => Assert.Equal(Color.black, c));
		// Keeping the right 0.25 of the width leaves 50 pixels taken from the texture's last
		// quarter, so u starts at 0.75. The object moves to x 1.5 so that part stays where it was
		// drawn.
		a.TruncateWidth(0.25f, TextAlignment.Right);
		Assert.Equal(1.5f, a.transform.localPosition.x, 4);
		Assert.Equal(0.75f, mesh.uv.Min(u => u.x), 4);
		a.Hide();
		Assert.False(a.mr.enabled);
	}

	[Fact]
	public void Scale9BordersShrinkToFitANarrowImage()
	{
		UiKit.System();
		MUITextureAsset tex = UiKit.Texture(40, 40);
		tex.scale9GridBorderLeft = tex.scale9GridBorderRight = tex.scale9GridBorderTop = tex.scale9GridBorderBottom = 10;
		tex.scale9GridHideCenter = true;
		// The image is 15 pixels wide, but the left and right borders are 10 pixels each and
		// cannot both fit. Each shrinks to half the width, 7.5 pixels, so the columns fall at 0,
		// 0.075, 0.075 and 0.15.
		MUIImage image = UiKit.Image(UiKit.Make<MUIImage>().gameObject, 15, 100, TextAnchor.LowerLeft);
		image.textureAsset = tex;
		image.isScale9 = true;
		Mesh mesh = UiKit.On(image).GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(new[] { 0f, 0.075f, 0.075f, 0.15f }, mesh.vertices.Take(4).Select(v => (float)System.Math.Round(v.x, 4)));
		// Every fourth vertex starts a row. The 100-pixel height keeps full 10-pixel borders, at
		// 0.1 and 0.9 units.
		Assert.Equal(new[] { 0f, 0.1f, 0.9f, 1f }, mesh.vertices.Where((v, i) => i % 4 == 0).Select(v => (float)System.Math.Round(v.y, 4)));
		// Hiding the centre leaves eight of the nine cells, each two triangles: 8 x 6 = 48
		// indices.
		Assert.Equal(48, mesh.triangles.Length);
	}

	[Fact]
	public void ScreenImageAndAnchorFollowTheScreen()
	{
		UiKit.System();
		// A screen image spans the screen, which is 1024 pixels wide here.
		MUIScreenImage image = UiKit.On(UiKit.Make<MUIScreenImage>());
		Assert.Equal(1024f, image.width, 2);
		image.anchor2 = TextAnchor.MiddleRight;
		Engine.Step();
		// 384 is half the 768-pixel screen height, the span left once the second anchor sits at
		// the middle.
		Assert.Equal(384f, image.height, 2);
		MUIScreenAnchor anchor = UiKit.On(UiKit.Make<MUIScreenAnchor>());
		anchor.SetAnchor(TextAnchor.UpperRight, -0.5f);
		// The right edge is 512 pixels, or 5.12 units, from the centre, and the -0.5 offset gives
		// 4.62. The top edge gives 3.84, and the z of 1 comes from Make.
		Assert.Equal(new Vector3(4.62f, 3.84f, 1f), anchor.transform.localPosition);
		Screen.width = 768;
		Engine.Step();
		Screen.width = 1024;
		// After a step at 768 pixels wide the anchor sits at 3.84 - 0.5 = 3.34. Restoring the
		// width without another step leaves it there.
		Assert.Equal(3.34f, anchor.transform.localPosition.x, 3);
	}

	[Fact]
	public void ProgressBarMovesToItsValueAnimatedOrAtOnce()
	{
		UiKit.System();
		MUIProgressBar bar = UiKit.Make<MUIProgressBar>();
		MUIImage image = UiKit.Image(bar.gameObject, 200, 20);
		// initialPct 1 starts the bar full at 200 pixels. Animating toward 0.5, it has fallen to
		// 0.7 (140 pixels) after 30 frames and rests at 0.5 (100 pixels) after 60.
		bar.initialPct = 1f;
		bar.animate = true;
		bar.animationSpeed = 0.6f;
		UiKit.On(bar).SetProgress(0.5f);
		Engine.Run(30);
		Assert.Equal(140f, image.width, 2);
		Engine.Run(30);
		Assert.Equal(100f, image.width, 2);
		bar.SetProgress(0.25f, true);
		// Passing true applies 0.25 at once: 50 pixels, 0.5 units, with no further step.
		Assert.Equal(0.5f, image.GetComponent<MeshFilter>().sharedMesh.bounds.size.x, 3);
	}

	[Fact]
	public void DoReplacementsReachesEachReplaceableWithItsKey()
	{
		UiKit.System();
		var screen = new GameObject("Screen");
		Transform panel = UiKit.On(UiKit.Make<SkinManager>(screen.transform)).transform;
		// Each replaceable is made under the SkinManager's object. Types that carry an MUIImage
		// are sized 100 x 10 first, so the bar's 0.5 becomes 50 pixels.
		T Add<T>(string key) where T : Replaceable
		{
			T r = UiKit.Make<T>(panel);
			r.replacementKey = key;
			if (r.GetComponent<MUIImage>() != null) UiKit.Image(r.gameObject, 100, 10);
			return UiKit.On(r);
		}
		MUIImage image = Add<MUIImage>("img");
		MUIButton button = Add<MUIButton>("btn"), off = Add<MUIButton>("off");
		MUIProgressBar bar = Add<MUIProgressBar>("bar");
		MUITextField field = Add<MUITextField>("field");
		BitmapTextRenderer label = Add<BitmapTextRenderer>("label");
		object clicked = null;
		// Only the screen root is given, so the replaceables under the panel are reached as
		// descendants. Each value suits its target: a colour for the image, callback data for the
		// button, true to disable, a fraction for the bar and strings for the text.
		Util.DoReplacements(screen.transform, new Dictionary<string, object> {
			{ "img", Color.black }, { "btn", new MUIButton.ButtonReplacementData(e => clicked = e.customData, "row") }, { "off", true },
			{ "bar", 0.5f }, { "field", "AB" }, { "label", "BA" } });
		Assert.All(image.GetComponent<MeshFilter>().sharedMesh.colors, c => Assert.Equal(Color.black, c));
		button.SimulateClick();
		// The click hands the replacement's custom data, "row", to the callback.
		Assert.Equal("row", clicked);
		Assert.Equal(MUIElement.State.Disabled, off.elementState);
		Assert.Equal(50f, bar.GetComponent<MUIImage>().width);
		Assert.Equal("AB", field.GetComponent<BitmapTextRenderer>().text);
		Assert.Equal("BA", label.text);
	}
}
