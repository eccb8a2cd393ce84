using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes popup dialogs (shown by the scene's two-button dialog) and keeps one listener per modal queue.
/// </summary>
public static class PopupManager
{
	public enum ModalQueue
	{
		system
	}

	public const string Modal = "Modal";

	static Dictionary<string, PopupListener> listeners = new Dictionary<string, PopupListener>();

	public static PopupDialog CreateDialog(DialogOptions options)
	{
		PopupDialog dialog = new GameObject(options.heading).AddComponent<PopupDialog>();
		dialog.options = options;
		dialog.dialogId = DialogManager.Open("TwoButton", StringTableManager.GetString(options.heading), StringTableManager.GetString(options.body), dialog.OkClicked, dialog.CancelClicked);
		return dialog;
	}

	public static PopupListener GetListener(string kind, ModalQueue queue)
	{
		string key = kind + "." + queue;
		PopupListener listener;
		if (!listeners.TryGetValue(key, out listener))
		{
			listener = new PopupListener();
			listeners[key] = listener;
		}
		return listener;
	}
}
