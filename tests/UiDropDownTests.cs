using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UiDropDownTests
{
	// An inactive sprite of 100x20 UI pixels, centred, with its collider.
	static GameObject Sprite(GameObject go)
	{
		go.AddComponent<MUISpriteBounds>().colliderScaleX = go.GetComponent<MUISpriteBounds>().colliderScaleY = 1f;
		MUIImage image = go.GetComponent<MUIImage>();
		image.width = 100;
		image.height = 20;
		image.anchorFrom = TextAnchor.MiddleCenter;
		return go;
	}

	[Fact]
	public void DropDownOpensFillsItsChoicesAndClosesOnChoiceOrOutsideClick()
	{
		UiKit.System();
		MUIButton entry = UiKit.Make<MUIButton>();
		Sprite(entry.gameObject);
		entry.replacementKey = "choice";
		MUIDropDownList dropDown = UiKit.Make<MUIDropDownList>();
		Sprite(dropDown.gameObject);
		dropDown.listWidth = dropDown.listHeight = 100;
		dropDown.listEntryPrefab = entry.transform;
		dropDown.listAnchor = new GameObject("Anchor").transform;
		dropDown.listAnchor.SetParent(dropDown.transform, false);
		dropDown.listAnchor.localPosition = new Vector3(0f, -1f, 0f);
		UiKit.On(dropDown);
		var chosen = new List<int>();
		var entries = new List<Dictionary<string, object>>();
		for (int i = 0; i < 3; i++)
		{
			int n = i;
			entries.Add(new Dictionary<string, object> { { "choice", (MUICallback)(e => chosen.Add(n)) } });
		}
		dropDown.RefreshListData(new Dictionary<string, object>(), entries);
		Engine.Step();
		Assert.False(dropDown.listPanel.activeSelf);
		UiKit.Mouse(0f, 0f);
		UiKit.Click();
		Assert.True(dropDown.listPanel.activeSelf);
		Assert.Equal(3, dropDown.list.elementParent.childCount);
		UiKit.Mouse(dropDown.list.elementParent.GetChild(1).position);
		UiKit.Click();
		Assert.Equal(new[] { 1 }, chosen);
		Assert.False(dropDown.listPanel.activeSelf);
		UiKit.Mouse(0f, 0f);
		UiKit.Click();
		UiKit.Mouse(3f, 3f);
		UiKit.Click();
		Assert.False(dropDown.listPanel.activeSelf);
		Assert.Equal(new[] { 1 }, chosen);
	}
}
