using UnityEngine;

/// <summary>
/// Shows a string-table text in the BitmapTextRenderer beside it, optionally in a style kit.
/// </summary>
[RequireComponent(typeof(BitmapTextRenderer))]
public class LocalizedStringRenderer : MonoBehaviour
{
	public void Setup(string key, string kit = null)
	{
		BitmapTextRenderer text = GetComponent<BitmapTextRenderer>();
		if (kit != null)
		{
			text.defaultKitStyleName = kit;
		}
		text.text = StringTableManager.GetString(key);
	}
}
