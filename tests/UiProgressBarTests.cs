using UnityEngine;
using Xunit;

public class UiProgressBarTests
{
	[Fact]
	public void ProgressBarMovesToItsValueAnimatedOrAtOnce()
	{
		UiKit.System();
		MUIProgressBar bar = UiKit.Make<MUIProgressBar>();
		MUIImage image = bar.GetComponent<MUIImage>();
		image.textureAsset = UiKit.Texture(64, 8);
		image.width = 200;
		image.height = 20;
		bar.initialPct = 1f;
		bar.animate = true;
		bar.animationSpeed = 0.6f;
		UiKit.On(bar);
		Engine.Step();
		Assert.Equal(200f, image.width, 3);
		bar.SetProgress(0.5f);
		Engine.Run(30);
		Assert.Equal(140f, image.width, 2);
		Engine.Run(30);
		Assert.Equal(100f, image.width, 2);
		bar.SetProgress(0.25f, true);
		Assert.Equal(50f, image.width, 3);
		Assert.Equal(0.5f, image.GetComponent<MeshFilter>().sharedMesh.bounds.size.x, 3);
	}
}
