/*
 * Component that keeps a list of AndroidBackButton components, changed through AddButton and
 * RemoveButton. It also holds an optional PauseCallback that returns a bool, a dialog handle, and
 * OK and cancel handlers that receive the MUIElement that raised them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Attach this to a GameObject and it will allow an android back button onclick to show up in there.
/// </summary>
public class AndroidBackButtonManager : MonoBehaviour 
{
	public delegate bool PauseGame();
	
	/// <summary>
	/// Callback to about to pause the game.
	/// In other words, tell me whether we can pause,
	/// and if so, return true, and let that particular instance
	/// pause the game.  Please note that when the application gets
	/// paused, game should go to the main menu.
	/// 
	/// We want to support the case:
	/// Game -> Menu Homepage -> Login Prompt -> Menu Homepage -> Game (Paused correctly)
	/// 
	/// which means we need to find faster ways of checking where we are in the game.
	/// </summary>
	public PauseGame PauseCallback = null;

	/// <summary>
	/// Starts null rather than as an empty list.
	/// </summary>
	private List<AndroidBackButton> buttonList = null;
	
	private int dialogHandle = 0;

	/// <summary>
	/// Adds the button to the behavior list so that it gets updated.
	/// </summary>
	/// <param name="button">The android back button</param>
	public void AddButton(AndroidBackButton button)
	{
		if (buttonList == null)
			buttonList = new List<AndroidBackButton>();
		if (!buttonList.Contains(button))
			buttonList.Add(button);
		buttonList.Sort(priorityComparison);
	}
	
	/// <summary>
	/// Removes the button, so that it doesn't get calls to the update function.
	/// </summary>
	/// <param name="button">The android back button</param>
	public void RemoveButton(AndroidBackButton button)
    {
		if (buttonList != null)
			buttonList.Remove(button);
	}	
	
	private void Start()
	{
    }	
	
	public void Update()
	{
		if (!Input.GetKeyDown(KeyCode.Escape) || dialogHandle != 0)
			return;
		if (buttonList != null && buttonList.Count > 0)
		{
			buttonList[0].GetComponent<MUIButton>().SimulateClick();
			return;
		}
		if (PauseCallback != null && PauseCallback())
			return;
		dialogHandle = DialogManager.Open("TwoButton", CommonLocalizedStrings.instance.TitleExitGame.GetData<LocalizedStringEntry>(),
			CommonLocalizedStrings.instance.MessageExitGame.GetData<LocalizedStringEntry>(), dialogOKCallback, dialogCanceledCallback);
	}
	
	/// <summary>
	/// Sorts by descending priority because b is compared with a: priorities 5, 0 and 2 come out as
	/// 5, 2, 0. List.Sort is unstable, so buttons with equal priority may come out in any order.
	/// </summary>
	private static System.Comparison<AndroidBackButton> priorityComparison = delegate(AndroidBackButton a, AndroidBackButton b)
	{
		return b.priority.CompareTo(a.priority);
	};
	
	public void dialogOKCallback(MUIElement element)
	{
		DialogManager.instance.CloseDialog(dialogHandle);
		Application.Quit();
	}
	
	public void dialogCanceledCallback(MUIElement element)
	{
		DialogManager.instance.CloseDialog(dialogHandle);
		dialogHandle = 0;
	}
}
