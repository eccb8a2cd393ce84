using UnityEngine;
using Xunit;

public class UiListInitializerTests
{
	[Fact]
	public void ListInitializerFillsItsListFromTheListData()
	{
		UiKit.System();
		BitmapTextRenderer headingRow = UiKit.Make<BitmapTextRenderer>();
		headingRow.name = "HeadingRow";
		AssetManager.AddAsset(headingRow.gameObject);
		ListInitializer init = UiKit.Make<ListInitializer>();
		init.UseMUIList = true;
		init.listDataPath = new RemoteSyncFolderRef("Json/StoreList.json");
		MUIList list = init.gameObject.AddComponent<MUIList>();
		list.width = list.height = 100;
		UiKit.On(init);
		Engine.Step();
		Transform rows = list.elementParent;
		Assert.Equal(2, rows.childCount);
		Assert.Equal("OK", rows.GetChild(0).GetComponent<BitmapTextRenderer>().text);
		Assert.IsType<ListHeadingEntry>(rows.GetChild(0).GetComponent<Replaceable>().customData);
		Assert.IsType<CurrencyPurchaseEntry>(rows.GetChild(1).GetComponent<Replaceable>().customData);
		Assert.Null(rows.GetChild(1).GetComponent<BitmapTextRenderer>());
	}
}
