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

	private void Update()
	{
	}
}
