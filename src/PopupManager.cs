using UnityEngine;

/// <summary>
/// Makes popup dialogs (shown by the scene's two-button dialog) and listens on the modal queues.
/// </summary>
public static class PopupManager
{
	public enum ModalQueue
	{
		system
	}

	public const string Modal = "Modal";

	public static PopupDialog CreateDialog(DialogOptions options)
	{
		PopupDialog dialog = new GameObject(options.heading).AddComponent<PopupDialog>();
		dialog.options = options;
		dialog.dialogId = DialogManager.Open("TwoButton", StringTableManager.GetString(options.heading), StringTableManager.GetString(options.body), dialog.OkClicked, dialog.CancelClicked);
		return dialog;
	}

	public static PopupListener GetListener(string kind, ModalQueue queue)
	{
		return new PopupListener();
	}
}
