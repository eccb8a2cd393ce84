using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiListTests
{
	static T List<T>(MUIListDirection direction, float w, float h) where T : MUIList
	{
		T list = UiKit.Make<T>();
		list.scrollDirection = direction;
		list.width = w;
		list.height = h;
		return UiKit.On(list);
	}

	static GameObject Element(float w, float h)
	{
		MUIImage image = UiKit.Make<MUIImage>();
		image.width = w;
		image.height = h;
		image.anchorFrom = TextAnchor.MiddleCenter;
		return UiKit.On(image).gameObject;
	}

	static void Drag(float fromY, float toY, int frames)
	{
		UiKit.Mouse(0f, fromY);
		UiKit.Press(true);
		for (int i = 1; i <= frames; i++)
		{
			UiKit.Mouse(0f, fromY + (toY - fromY) * i / frames);
			Engine.Step();
		}
		UiKit.Press(false);
	}

	[Fact]
	public void ListStacksScrollsWithMomentumAndSpringsBackIntoBounds()
	{
		UiKit.System();
		MUIList list = List<MUIList>(MUIListDirection.Vertical, 100, 100);
		for (int i = 0; i < 5; i++) list.AddListElement(Element(100, 50));
		Transform content = list.elementParent;
		Assert.Equal(-1.25f, content.GetChild(2).localPosition.y, 4);
		Assert.Equal(0.5f, content.localPosition.y, 4);
		Drag(-0.3f, 0.3f, 6);
		float released = content.localPosition.y;
		Engine.Run(120);
		Assert.True(content.localPosition.y > released + 0.1f);
		Assert.True(content.localPosition.y <= 2f + 0.0001f);
		Input.SetAxis("Mouse ScrollWheel", 0.5f);
		Engine.Step();
		Input.SetAxis("Mouse ScrollWheel", 0f);
		Assert.Equal(1.5f, content.localPosition.y, 3);
		list.ScrollTo(0f);
		Drag(0f, -0.5f, 5);
		Assert.True(content.localPosition.y < 0.2f);
		Engine.Run(90);
		Assert.Equal(0.5f, content.localPosition.y, 3);
	}

	[Fact]
	public void HorizontalListSnapsToThePageDraggedPastHalfway()
	{
		UiKit.System();
		MUIList list = List<MUIList>(MUIListDirection.Horizontal, 100, 50);
		for (int i = 0; i < 3; i++) list.AddListElement(Element(100, 50));
		var pages = new List<int>();
		list.MUIListPageChanged += pages.Add;
		UiKit.Mouse(0.3f, 0f);
		UiKit.Press(true);
		for (int i = 1; i <= 30; i++) { UiKit.Mouse(0.3f - 0.02f * i, 0f); Engine.Step(); }
		Engine.Run(10);
		UiKit.Press(false);
		Engine.Run(90);
		Assert.Equal(new[] { 1 }, pages);
		Assert.Equal(-1.5f, list.elementParent.localPosition.x, 3);
	}

	[Fact]
	public void BoundedListShowsOnlyTheElementsInView()
	{
		UiKit.System();
		MUIBoundedList list = UiKit.Make<MUIBoundedList>();
		list.width = list.height = 100;
		list.emulatedLength = 20;
		var shown = new SortedSet<int>();
		list.SetShowElementCallback(i => { shown.Add(i); return Element(100, 50); });
		list.SetHideElementCallback((o, i) => { shown.Remove(i); Object.Destroy(o); });
		UiKit.On(list).RefreshItems();
		Assert.Equal(new[] { 0, 1 }, shown);
		list.ScrollTo(0.5f);
		Engine.Step();
		Assert.Equal(new[] { 9, 10 }, shown);
	}
}
