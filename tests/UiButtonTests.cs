using UnityEngine;
using Xunit;

public class UiButtonTests
{
	[Fact]
	public void SimpleButtonShowsItsStyleAndTogglesDisablesAndClicks()
	{
		UiKit.System();
		var style = ScriptableObject.CreateInstance<MUISimpleButtonStyle>();
		style.Normal = UiKit.Texture(8, 8);
		style.Hover = UiKit.Texture(8, 8);
		style.ToggledOnNormal = UiKit.Texture(8, 8);
		MUISimpleButton button = UiKit.Make<MUISimpleButton>();
		button.simpleButtonStyle = style;
		button.isToggle = true;
		button.GetComponent<MUIImage>().width = button.GetComponent<MUIImage>().height = 100;
		button.GetComponent<MUIImage>().anchorFrom = TextAnchor.MiddleCenter;
		button.GetComponent<MUISpriteBounds>().colliderScaleX = button.GetComponent<MUISpriteBounds>().colliderScaleY = 1f;
		UiKit.On(button);
		int clicks = 0, disabledClicks = 0;
		button.SetClickCallback(e => clicks++);
		button.SetDisabledClickCallback(e => disabledClicks++);
		Engine.Step();
		Assert.Same(style.Normal, button.muiimage.textureAsset);
		UiKit.Mouse(0.3f, 0.2f);
		Engine.Step();
		Assert.Same(style.Hover, button.muiimage.textureAsset);
		UiKit.Click();
		UiKit.Mouse(3f, 0f);
		Engine.Step();
		Assert.Equal(1, clicks);
		Assert.Same(style.ToggledOnNormal, button.muiimage.textureAsset);
		button.SetDisabled(true);
		button.SimulateClick();
		Assert.Equal(1, clicks);
		Assert.Equal(1, disabledClicks);
		Assert.Same(style.ToggledOnNormal, button.muiimage.textureAsset);
	}
}
