using UnityEngine;

/// <summary>
/// A popup dialog on screen, made by PopupManager.CreateDialog from its options: the scene's two-button
/// dialog shows it, and it goes when this object is destroyed.
/// </summary>
public class PopupDialog : MonoBehaviour
{
	public DialogOptions options;
	public int dialogId;

	internal void OkClicked(MUIElement button)
	{
		Clicked(options.okClicked, "ok");
	}

	internal void CancelClicked(MUIElement button)
	{
		Clicked(options.cancelClicked, "cancel");
	}

	// an autoClose dialog goes after either button
	void Clicked(DialogOptions.Clicked clicked, string action)
	{
		clicked(this, action);
		if (options.autoClose)
		{
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		DialogManager.instance.CloseDialog(dialogId);
	}
}
