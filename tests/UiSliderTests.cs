using UnityEngine;
using Xunit;

public class UiSliderTests
{
	[Fact]
	public void MusicSliderShowsTheStoredVolumeAndWritesTheDraggedOne()
	{
		UiKit.System();
		AudioInterface.mInstance = new AudioInterface { mMusicPercent = 0.25f };
		SliderMusic settings = UiKit.Make<SliderMusic>();
		MUISlider slider = UiKit.Make<MUISlider>(settings.transform);
		slider.width = 2f;
		slider.height = 0.2f;
		slider.inputFlags = MUIElement.MUIInputFlags.Draggable;
		slider.Indicator = new GameObject("Thumb");
		slider.Indicator.transform.SetParent(slider.transform, false);
		slider.Indicator.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
		slider.gameObject.SetActive(true);
		UiKit.On(settings);
		Engine.Step();
		Assert.Equal(0.25f, slider.currentPercent);
		Assert.Equal(-0.45f, slider.Indicator.transform.localPosition.x, 4);
		UiKit.Mouse(-0.6f, 0f);
		UiKit.Press(true);
		UiKit.Mouse(0.45f, 0f);
		Engine.Step();
		UiKit.Press(false);
		Assert.Equal(0.75f, AudioInterface.mInstance.mMusicPercent, 4);
		Assert.Equal(0.45f, slider.Indicator.transform.localPosition.x, 4);
		AudioInterface.mInstance = new AudioInterface();
	}
}
