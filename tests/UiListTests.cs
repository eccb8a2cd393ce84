/*
 * Tests MUIList layout, dragging, momentum, wheel scrolling, spring-back, paging and looping. It
 * then tests MUIBoundedList's show and hide callbacks and ListInitializer filling a list from JSON
 * data. Each element is a 100 x 50 image, so rows and pages fall on 0.5-unit and 1-unit steps.
 * Drag presses, moves the simulated mouse in equal steps with one engine step each, then releases,
 * so the frame count sets the drag speed.
 */
using System.Collections.Generic;
using System.Linq;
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

	static GameObject Element() { return UiKit.On(UiKit.Image(UiKit.Make<MUIImage>().gameObject, 100, 50)).gameObject; }

	static void Drag(float fromX, float fromY, float toX, float toY, int frames)
	{
		UiKit.Mouse(fromX, fromY);
		UiKit.Press(true);
		for (int i = 1; i <= frames; i++)
		{
			// Moves i / frames of the way, so the last step lands exactly on the target.
			UiKit.Mouse(fromX + (toX - fromX) * i / frames, fromY + (toY - fromY) * i / frames);
			Engine.Step();
		}
		UiKit.Press(false);
	}

	[Fact]
	public void ListStacksScrollsWithMomentumAndSpringsBackIntoBounds()
	{
		UiKit.System();
		MUIList list = List<MUIList>(MUIListDirection.Vertical, 100, 100);
		for (int i = 0; i < 5; i++) list.AddListElement(Element());
		Transform content = list.elementParent;
		// Rows sit 0.5 units apart from a first centre at -0.25, so the third is at -1.25.
		Assert.Equal(-1.25f, content.GetChild(2).localPosition.y, 4);
		Drag(0f, -0.3f, 0f, 0.3f, 6);
		Engine.Run(120);
		// A six-step upward drag of 0.6 units keeps the content moving after release; 120 steps
		// later it rests at 2.
		Assert.Equal(2f, content.localPosition.y, 3);
		Input.SetAxis("Mouse ScrollWheel", 0.5f);
		Engine.Step();
		Input.SetAxis("Mouse ScrollWheel", 0f);
		// A wheel delta of 0.5 moves the content back 0.5 units in one step. The axis is zeroed so
		// later steps don't scroll.
		Assert.Equal(1.5f, content.localPosition.y, 3);
		list.ScrollTo(0f);
		Drag(0f, 0f, 0f, -0.5f, 5);
		// Straight after the downward drag the content is still under 0.2; the 90 steps that
		// follow settle it at 0.5.
		Assert.True(content.localPosition.y < 0.2f);
		Engine.Run(90);
		Assert.Equal(0.5f, content.localPosition.y, 3);
	}

	[Fact]
	public void HorizontalListSnapsToThePageDraggedPastHalfwayOrSet()
	{
		UiKit.System();
		MUIList list = List<MUIList>(MUIListDirection.Horizontal, 100, 50);
		for (int i = 0; i < 3; i++) list.AddListElement(Element());
		var pages = new List<int>();
		list.MUIListPageChanged += pages.Add;
		Drag(0.3f, 0f, -0.3f, 0f, 40);
		Engine.Run(90);
		// A 0.6-unit drag left is more than half a one-unit page, so the list moves to page 1 and
		// raises MUIListPageChanged once.
		Assert.Equal(new[] { 1 }, pages);
		// Page p rests at -0.5 - p, so page 1 is at -1.5 and page 2 at -2.5.
		Assert.Equal(-1.5f, list.elementParent.localPosition.x, 3);
		list.SetPage(2);
		Engine.Run(90);
		Assert.Equal(new[] { 1, 2 }, pages);
		Assert.Equal(-2.5f, list.elementParent.localPosition.x, 3);
	}

	[Fact]
	public void LoopingListWrapsItsFirstElementBehindItsLast()
	{
		UiKit.System();
		MUIList list = List<MUIList>(MUIListDirection.Horizontal, 100, 50);
		list.loopList = true;
		GameObject first = Element();
		list.AddListElement(first);
		list.AddListElement(Element());
		Drag(0.4f, 0f, -0.8f, 0f, 40);
		// A 1.2-unit drag left past the end moves the first element behind the last: it becomes
		// child 1 at x 1.5.
		Assert.Same(first.transform, list.elementParent.GetChild(1));
		Assert.Equal(1.5f, first.transform.localPosition.x, 3);
	}

	[Fact]
	public void BoundedListShowsOnlyTheElementsInView()
	{
		UiKit.System();
		MUIBoundedList list = UiKit.Make<MUIBoundedList>();
		list.width = list.height = 100;
		// There are 20 virtual items, and only those inside the one-unit view are built through
		// the show callback, two rows of 0.5.
		list.emulatedLength = 20;
		var shown = new SortedSet<int>();
		list.SetShowElementCallback(i => { shown.Add(i); return Element(); });
		// The hide callback removes the index and destroys the object, so shown tracks exactly the
		// built items.
		list.SetHideElementCallback((o, i) => { shown.Remove(i); Object.Destroy(o); });
		UiKit.On(list).RefreshItems();
		Assert.Equal(new[] { 0, 1 }, shown);
		list.ScrollTo(0.5f);
		Engine.Step();
		// Twenty rows of 0.5 make 10 units against a 1-unit view, so halfway is 4.5. The view then
		// covers 4.5 to 5.5, which is items 9 and 10.
		Assert.Equal(new[] { 9, 10 }, shown);
	}

	[Fact]
	public void ListInitializerFillsItsListFromTheListData()
	{
		UiKit.System();
		BitmapTextRenderer headingRow = UiKit.Make<BitmapTextRenderer>();
		headingRow.name = "HeadingRow";
		// The heading prefab is registered under the name HeadingRow for the heading entry to use.
		AssetManager.AddAsset(headingRow.gameObject);
		ListInitializer init = UiKit.Make<ListInitializer>();
		init.UseMUIList = true;
		// The list data is read from Json/StoreList.json. The asserts expect a heading row whose
		// text is OK and a currency purchase row.
		init.listDataPath = new RemoteSyncFolderRef("Json/StoreList.json");
		init.gameObject.AddComponent<MUIList>().width = 100;
		UiKit.On(init);
		Engine.Step();
		Transform rows = init.GetComponent<MUIList>().elementParent;
		Assert.Equal(2, rows.childCount);
		Assert.Equal("OK", rows.GetChild(0).GetComponent<BitmapTextRenderer>().text);
		Assert.IsType<ListHeadingEntry>(rows.GetChild(0).GetComponent<Replaceable>().customData);
		Assert.IsType<CurrencyPurchaseEntry>(rows.GetChild(1).GetComponent<Replaceable>().customData);
		// A SkinManager and an image keyed icon0 are added to the purchase row. RefreshEntries
		// then reapplies the row data so the icon gets its texture.
		rows.GetChild(1).gameObject.AddComponent<SkinManager>();
		MUIImage icon = UiKit.Make<MUIImage>(rows.GetChild(1));
		icon.replacementKey = "icon0";
		UiKit.On(icon);
		ListEntryData.RefreshEntries(init.GetComponent<MUIList>());
		Assert.Same(new AssetManagerRef("Art/Blank").Get<Texture2D>(), icon.mr.sharedMaterial.mainTexture);
		Engine.Step();
		Vector2[] uv = icon.GetComponent<MeshFilter>().sharedMesh.uv;
		// After a step the icon's mesh maps the whole texture, with u and v running from 0 to 1.
		Assert.Equal((0f, 1f, 0f, 1f), (uv.Min(u => u.x), uv.Max(u => u.x), uv.Min(u => u.y), uv.Max(u => u.y)));
	}
}
