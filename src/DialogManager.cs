using UnityEngine;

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

	public override void OnInit()
	{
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
