using UnityEngine;

/// <summary>
/// A popup dialog on screen, made by PopupManager.CreateDialog from its options.
/// </summary>
public class PopupDialog : MonoBehaviour
{
	public DialogOptions options;
}
