/*
 * Opens a one-button dialog and a two-button dialog as soon as it starts. The second one waits in
 * the dialog queue until the first is closed. Each button logs which button was pressed, then
 * closes the active dialog.
 */
using UnityEngine;

public class DialogTester : MonoBehaviour
{
	private void Start()
	{
		DialogManager.Open("OneButton", "One button", "A dialog with one button.", OneButtonOk, null);
		DialogManager.Open("TwoButton", "Two buttons", "A dialog with two buttons.", TwoButtonOk, TwoButtonCancel);
	}

	private void OneButtonOk(MUIElement element)
	{
		Debug.Log("DialogTester: one button OK");
		DialogManager.Close(element);
	}

	private void TwoButtonOk(MUIElement element)
	{
		Debug.Log("DialogTester: two button OK");
		DialogManager.Close(element);
	}

	private void TwoButtonCancel(MUIElement element)
	{
		Debug.Log("DialogTester: two button cancel");
		DialogManager.Close(element);
	}
}
