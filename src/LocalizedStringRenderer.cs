using UnityEngine;

/// <summary>
/// Shows a string-table text in the BitmapTextRenderer beside it, optionally in a style kit.
/// </summary>
[RequireComponent(typeof(BitmapTextRenderer))]
public class LocalizedStringRenderer : MonoBehaviour
{
	public string key;

	public void Setup(string key, string kit = null)
	{
		this.key = key;
		BitmapTextRenderer text = GetComponent<BitmapTextRenderer>();
		if (kit != null)
		{
			text.defaultKitStyleName = kit;
		}
		text.text = StringTableManager.GetString(key);
	}
}
