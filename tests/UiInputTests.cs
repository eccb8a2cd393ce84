/*
 * Drives MUISystem input through the simulated mouse, where one unit is 100 screen pixels from the
 * centre. It covers hover, press, click, double click and hold on MUIButton, and state textures
 * and disabled clicks on MUISimpleButton. It also covers dragging an MUISlider bound to the music
 * volume, and opening and choosing from an MUIDropDownList. Button gives a hit area through a box
 * collider and Sprite through MUISpriteBounds sized to an image. Events are recorded in order so
 * whole sequences can be compared, and timings are counted in engine steps.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiInputTests
{
	// A 1x1 unit button at the origin recording its events.
	static MUIButton Button(List<string> events)
	{
		MUIButton b = UiKit.Make<MUIButton>();
		// The thin collider gives the mouse ray a unit square to hit, which is 100 pixels on
		// screen.
		b.gameObject.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0.01f);
		b.SetClickCallback(e => events.Add("click"));
		b.SetDoubleClickCallback(e => events.Add("double"));
		b.SetMouseOverCallback(e => events.Add("over"));
		b.SetMouseLeaveCallback(e => events.Add("leave"));
		b.SetMouseDownCallback(e => events.Add("down"));
		b.SetMouseUpCallback(e => events.Add("up"));
		b.SetPressAndHoldCallback(e => events.Add("hold"));
		return UiKit.On(b);
	}

	// A sprite of 100x20 UI pixels with its collider.
	static T Sprite<T>(T c) where T : Component
	{
		MUISpriteBounds bounds = c.GetComponent<MUISpriteBounds>() ?? c.gameObject.AddComponent<MUISpriteBounds>();
		// A scale of 1 makes the collider match the image, 1 x 0.2 units.
		bounds.colliderScaleX = bounds.colliderScaleY = 1f;
		UiKit.Image(c.gameObject, 100, 20);
		return c;
	}

	[Fact]
	public void TheElementUnderTheMouseGetsItsEventsAndSounds()
	{
		MUISystem system = UiKit.System();
		var events = new List<string>();
		Button(events);
		UiKit.Mouse(0.2f, 0.2f);
		Engine.Step();
		// Moving over the button starts a sound on the system's AudioSource.
		Assert.True(system.GetComponent<AudioSource>().isPlaying);
		UiKit.Click();
		UiKit.Click();
		UiKit.Mouse(2f, 0f);
		Engine.Step();
		// The second click comes soon enough to add a double after its click. Moving two units
		// right then leaves the button.
		Assert.Equal(new[] { "over", "down", "up", "click", "down", "up", "click", "double", "leave" }, events);
	}

	[Fact]
	public void DoubleClickNeedsTwoClicksWithinTheTimeAndHoldNeedsItsTime()
	{
		UiKit.System();
		var events = new List<string>();
		Button(events);
		UiKit.Mouse(0f, 0f);
		UiKit.Click();
		// The final assert shows that 18 steps between the clicks are too many for a double click.
		Engine.Run(18);
		UiKit.Click();
		UiKit.Press(true);
		// The hold fires after more than 28 steps of pressing and within 30.
		Engine.Run(28);
		Assert.DoesNotContain("hold", events);
		Engine.Run(2);
		Assert.Contains("hold", events);
		Assert.DoesNotContain("double", events);
	}

	[Fact]
	public void SimpleButtonShowsItsStyleAndTogglesDisablesAndClicks()
	{
		UiKit.System();
		var style = ScriptableObject.CreateInstance<MUISimpleButtonStyle>();
		style.Normal = UiKit.Texture(8, 8);
		style.Hover = UiKit.Texture(8, 8);
		style.ToggledOnNormal = UiKit.Texture(8, 8);
		MUISimpleButton button = Sprite(UiKit.Make<MUISimpleButton>());
		button.simpleButtonStyle = style;
		button.isToggle = true;
		int clicks = 0, disabledClicks = 0;
		UiKit.On(button).SetClickCallback(e => clicks++);
		button.SetDisabledClickCallback(e => disabledClicks++);
		Engine.Step();
		Assert.Same(style.Normal, button.muiimage.textureAsset);
		UiKit.Mouse(0.3f, 0f);
		Engine.Step();
		Assert.Same(style.Hover, button.muiimage.textureAsset);
		UiKit.Click();
		// The click turns the toggle on. Moving away then shows the toggled-on normal texture
		// rather than the hover one.
		UiKit.Mouse(3f, 0f);
		Engine.Step();
		Assert.Same(style.ToggledOnNormal, button.muiimage.textureAsset);
		button.SetDisabled(true);
		button.SimulateClick();
		Assert.Equal(1, clicks);
		// Once disabled, a simulated click reaches only the disabled-click callback, so clicks
		// stays at 1.
		Assert.Equal(1, disabledClicks);
	}

	[Fact]
	public void MusicSliderShowsTheStoredVolumeAndWritesTheDraggedOne()
	{
		UiKit.System();
		// The settings object reads and writes the volume through this static instance, which the
		// test replaces and restores at the end.
		AudioInterface.mInstance = new AudioInterface { mMusicPercent = 0.25f };
		SliderMusic settings = UiKit.Make<SliderMusic>();
		MUISlider slider = UiKit.Make<MUISlider>(settings.transform);
		// The slider is two units wide and the thumb is scaled to 0.2, so the thumb travels from
		// -0.9 to 0.9 across the volume range.
		slider.width = 2f;
		slider.height = 0.2f;
		slider.inputFlags = MUIElement.MUIInputFlags.Draggable;
		slider.Indicator = new GameObject("Thumb");
		slider.Indicator.transform.SetParent(slider.transform, false);
		slider.Indicator.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
		slider.gameObject.SetActive(true);
		UiKit.On(settings);
		Engine.Step();
		void Drag()
		{
			UiKit.Mouse(-0.6f, 0f);
			UiKit.Press(true);
			UiKit.Mouse(0.45f, 0f);
			Engine.Step();
			UiKit.Press(false);
		}
		slider.SetDisabled(true);
		Drag();
		// While disabled the drag is ignored, and the thumb stays at the stored 0.25: -0.9 + 0.25
		// x 1.8 = -0.45.
		Assert.Equal(-0.45f, slider.Indicator.transform.localPosition.x, 4);
		slider.SetDisabled(false);
		Drag();
		// Once enabled, the thumb follows the mouse to 0.45, and (0.45 + 0.9) / 1.8 = 0.75 is
		// written back.
		Assert.Equal(0.75f, AudioInterface.mInstance.mMusicPercent, 4);
		Assert.Equal(0.45f, slider.Indicator.transform.localPosition.x, 4);
		AudioInterface.mInstance = new AudioInterface();
	}

	[Fact]
	public void DropDownOpensFillsItsChoicesAndClosesOnChoiceOrOutsideClick()
	{
		UiKit.System();
		MUIButton entry = Sprite(UiKit.Make<MUIButton>());
		entry.replacementKey = "choice";
		MUIDropDownList dropDown = Sprite(UiKit.Make<MUIDropDownList>());
		// The entry prefab is copied for each row, and its replacementKey "choice" takes that
		// row's callback.
		dropDown.listWidth = dropDown.listHeight = 100;
		dropDown.listEntryPrefab = entry.transform;
		dropDown.listAnchor = UiKit.On(UiKit.Make<MUIDepthSpacer>(dropDown.transform, 0f, -1f)).transform;
		var chosen = new List<int>();
		var entries = new List<Dictionary<string, object>>();
		for (int i = 0; i < 3; i++)
		{
			int n = i;
			// n copies the loop variable so each callback adds its own index.
			entries.Add(new Dictionary<string, object> { { "choice", (MUICallback)(e => chosen.Add(n)) } });
		}
		UiKit.On(dropDown).RefreshListData(new Dictionary<string, object>(), entries);
		UiKit.Mouse(0f, 0f);
		UiKit.Click();
		Assert.Equal(3, dropDown.list.elementParent.childCount);
		// Clicking the second row's position calls its callback and closes the panel.
		UiKit.Mouse(dropDown.list.elementParent.GetChild(1).position);
		UiKit.Click();
		Assert.False(dropDown.listPanel.activeSelf);
		UiKit.Mouse(0f, 0f);
		UiKit.Click();
		UiKit.Mouse(3f, 3f);
		// A click outside, at 3 units, closes the reopened list without choosing anything.
		UiKit.Click();
		Assert.False(dropDown.listPanel.activeSelf);
		Assert.Equal(new[] { 1 }, chosen);
	}
}
