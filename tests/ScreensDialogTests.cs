/*
 * Checks DialogManager's queue through the ScreensKit helpers. Each Open adds a hidden child and
 * returns an id larger than the one before, and only one child is active at a time. A frame step
 * follows each close before anything is checked. The tests cover closing by id and closing the
 * current dialog, sending the current dialog to the back, and updating text by id. They also cover
 * a close that leaves nothing shown until Refresh, and canned dialogs, including the two that
 * DialogTester opens on its first frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static ScreensKit;

public class ScreensDialogTests
{
	[Fact]
	public void DialogsQueueBehindTheActiveOneAndOpenInTurnWithTheirText()
	{
		World.Fresh();
		var m = Dialogs();
		int first = DialogManager.Open("OneButton", "First", "one", DialogManager.Close, null);
		int second = DialogManager.Open("TwoButton", "Second", "two", DialogManager.Close, DialogManager.Close);
		Assert.True(second > first);
		Assert.Equal(2, Count(m));
		Transform shown = Shown(m);
		Assert.Equal("First", Text(shown, "title"));

		Click(shown, "ok");
		Engine.Step();
		Assert.Equal(1, Count(m));
		Assert.Equal("Second", Text(Shown(m), "title"));
	}

	[Fact]
	public void DialogsCloseByIdGoToTheBackAndTakeNewData()
	{
		World.Fresh();
		var m = Dialogs();
		int a = DialogManager.Open("OneButton", "A", "", null, null);
		int b = DialogManager.Open("OneButton", "B", "", null, null);
		int c = DialogManager.Open("OneButton", "C", "", null, null);
		// B is queued, not shown, so closing it by id leaves A on show.
		m.CloseDialog(b);
		Engine.Step();
		Assert.Equal("A", Text(Shown(m), "title"));

		m.SendDialogToBack();
		Assert.Equal("C", Text(Shown(m), "title"));
		// Updating by id reaches a queued dialog too, which is why A shows A2 once C is closed.
		m.UpdateDialogData(c, "title", "C2");
		m.UpdateDialogData(a, "title", "A2");
		Assert.Equal("C2", Text(Shown(m), "title"));

		m.CloseDialog(false);
		Engine.Step();
		Assert.Equal("A2", Text(Shown(m), "title"));
		DialogManager.Open("OneButton", "D", "", null, null);
		// After CloseDialog(true), the queued D stays hidden until Refresh shows it.
		m.CloseDialog(true);
		Engine.Step();
		Assert.Null(Shown(m));
		m.Refresh();
		Assert.Equal("D", Text(Shown(m), "title"));
	}

	[Fact]
	public void CannedDialogsAndTheTesterOpenThroughTheManager()
	{
		World.Fresh();
		var m = Dialogs();
		DialogGenerator.DoNotEnoughGoldDialog();
		Assert.Equal("NOT ENOUGH GOLD", Text(Shown(m), "title"));
		Click(Shown(m), "cancel");
		Engine.Step();
		Assert.Equal(0, Count(m));

		var logs = new List<string>();
		Application.logMessageReceived += (text, stack, type) => logs.Add(text);
		Add<DialogTester>("Tester");
		Engine.Step();
		Assert.Equal(2, Count(m));
		Click(Shown(m), "ok");
		Engine.Step();
		Click(Shown(m), "cancel");
		Engine.Step();
		Assert.Equal(0, Count(m));
		Assert.Contains("DialogTester: one button OK", logs);
		Assert.Contains("DialogTester: two button cancel", logs);
	}
}
