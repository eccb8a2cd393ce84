using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiInputTests
{
	// A 1x1 unit button at the origin, with every event recorded.
	static MUIButton Button(List<string> events)
	{
		MUIButton b = UiKit.Make<MUIButton>();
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

	[Fact]
	public void TheElementUnderTheMouseGetsItsEventsAndSounds()
	{
		MUISystem system = UiKit.System();
		var events = new List<string>();
		Button(events);
		UiKit.Mouse(0.2f, 0.2f);
		Engine.Step();
		Assert.True(system.GetComponent<AudioSource>().isPlaying);
		UiKit.Click();
		UiKit.Click();
		UiKit.Mouse(2f, 0f);
		Engine.Step();
		Assert.Equal(new[] { "over", "down", "up", "click", "down", "up", "click", "double", "leave" }, events);
	}

	[Fact]
	public void DoubleClickNeedsTwoClicksWithinTheTimeAndHoldNeedsItsTime()
	{
		UiKit.System();
		var events = new List<string>();
		Button(events);
		UiKit.Mouse(Vector3.zero);
		UiKit.Click();
		Engine.Run(18);
		UiKit.Click();
		Assert.DoesNotContain("double", events);
		UiKit.Press(true);
		Engine.Run(28);
		Assert.DoesNotContain("hold", events);
		Engine.Run(2);
		Assert.Contains("hold", events);
	}
}
