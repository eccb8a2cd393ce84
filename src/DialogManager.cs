using UnityEngine;
using System.Collections.Generic;

public class DialogManager : DialogManagerBase
{
	public Transform StatusDialogPrefab;
	internal Transform StatusDialogPrefabInstance;
	
	public Transform ZeroButtonDialogPrefab;
	internal Transform ZeroButtonDialogPrefabInstance;
	
	public Transform OneButtonDialogPrefab;
	internal Transform OneButtonDialogPrefabInstance;
	
	public Transform TwoButtonDialogPrefab;
	internal Transform TwoButtonDialogPrefabInstance;
	
	public Transform LoadingDialogPrefab;
	internal Transform LoadingDialogPrefabInstance;
	
	public Transform TextfieldDialogPrefab;
	internal Transform TextfieldDialogPrefabInstance;
	
	public bool overrideDialogWindowDepth;
	public float dialogWindowDepth;

	// the scene's dialog manager, once initialized
	internal static DialogManager instance;

	// registers the standard dialogs under their names: "Status", "ZeroButton", "OneButton", "TwoButton", "Loading", "Textfield"
	public override void OnInit()
	{
		instance = this;
		stringToPrefabDict["Status"] = StatusDialogPrefab;
		stringToPrefabDict["ZeroButton"] = ZeroButtonDialogPrefab;
		stringToPrefabDict["OneButton"] = OneButtonDialogPrefab;
		stringToPrefabDict["TwoButton"] = TwoButtonDialogPrefab;
		stringToPrefabDict["Loading"] = LoadingDialogPrefab;
		stringToPrefabDict["Textfield"] = TextfieldDialogPrefab;
	}
	
	// opens a standard dialog on the scene's dialog manager: its "title" and "message" texts (a string or a
	// LocalizedStringEntry) and the callbacks of its "ok" and "cancel" buttons; returns the dialog's id
	public static int Open(string prefabName, object title, object message, MUICallback ok, MUICallback cancel)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data["title"] = title;
		data["message"] = message;
		data["ok"] = ok;
		data["cancel"] = cancel;
		return instance.OpenDialogByName(prefabName, data);
	}

	// a button callback that closes the active dialog
	public static void Close(MUIElement element)
	{
		instance.CloseDialog(false);
	}
	
	// sets up the scene's dialog manager, if it has one
	public static void Initialize()
	{
		DialogManager manager = (DialogManager)FindObjectOfType(typeof(DialogManager));
		if (manager != null)
		{
			manager.Init();
		}
	}

	private void Update()
	{
	}
}
