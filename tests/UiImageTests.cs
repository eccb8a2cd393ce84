using System.Linq;
using UnityEngine;
using Xunit;

public class UiImageTests
{
	static MUIImage Image(float w, float h, MUITextureAsset tex, TextAnchor anchor = TextAnchor.UpperLeft)
	{
		MUIImage image = UiKit.Make<MUIImage>();
		image.textureAsset = tex;
		image.width = w;
		image.height = h;
		image.anchorFrom = anchor;
		return UiKit.On(image);
	}

	[Fact]
	public void ImageBuildsMeshSharesMaterialAndTruncates()
	{
		UiKit.System();
		MUITextureAsset tex = UiKit.Texture(100, 50);
		MUIImage a = Image(200, 100, tex), b = Image(10, 10, tex);
		Mesh mesh = a.GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(4, mesh.vertexCount);
		Assert.Equal(new Vector3(1f, -0.5f, 0f), mesh.bounds.center);
		Material shared = a.mr.sharedMaterial;
		Assert.Same(shared, b.mr.sharedMaterial);
		a.SetGray(true);
		Assert.NotSame(shared, a.mr.sharedMaterial);
		b.SetGray(true);
		Engine.Step();
		Assert.True(shared == null);

		a.SetColor(Color.black);
		Assert.All(mesh.colors, c => Assert.Equal(Color.black, c));
		a.TruncateWidth(0.25f, TextAlignment.Right);
		Assert.Equal(50f, a.width);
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
		tex.scale9GridBorderLeft = tex.scale9GridBorderRight = 10;
		tex.scale9GridBorderTop = tex.scale9GridBorderBottom = 10;
		tex.scale9GridHideCenter = true;
		MUIImage image = UiKit.Make<MUIImage>();
		image.textureAsset = tex;
		image.isScale9 = true;
		image.width = 15;
		image.height = 100;
		image.anchorFrom = TextAnchor.LowerLeft;
		Mesh mesh = UiKit.On(image).GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(16, mesh.vertexCount);
		Assert.Equal(new[] { 0f, 0.075f, 0.075f, 0.15f }, mesh.vertices.Take(4).Select(v => (float)System.Math.Round(v.x, 4)));
		Assert.Equal(new[] { 0f, 0.1f, 0.9f, 1f }, mesh.vertices.Where((v, i) => i % 4 == 0).Select(v => (float)System.Math.Round(v.y, 4)));
		Assert.Equal(8 * 6, mesh.triangles.Length);
	}

	[Fact]
	public void ScreenImageAndAnchorFollowTheScreen()
	{
		UiKit.System();
		MUIScreenImage image = UiKit.On(UiKit.Make<MUIScreenImage>());
		Assert.Equal(1024f, image.width, 2);
		Assert.Equal(768f, image.height, 2);
		image.anchor2 = TextAnchor.MiddleRight;
		Engine.Step();
		Assert.Equal(384f, image.height, 2);
		MUIScreenAnchor anchor = UiKit.On(UiKit.Make<MUIScreenAnchor>());
		anchor.SetAnchor(TextAnchor.UpperRight, -0.5f);
		Assert.Equal(new Vector3(4.62f, 3.84f, 1f), anchor.transform.localPosition);
		try
		{
			Screen.width = 768;
			Engine.Step();
			Assert.Equal(3.34f, anchor.transform.localPosition.x, 3);
		}
		finally
		{
			Screen.width = 1024;
		}
	}
}
