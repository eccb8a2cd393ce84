/*
 * Base component for content that can be swapped by key. Subclasses such as BitmapTextRenderer and
 * MUITextField override Replace and act only on their replacementKey.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Replaceable : MonoBehaviour
{
	public string replacementKey;
	public bool isInWorld;
	public object customData;
	public TextAnchor anchorFrom;
	private TextAnchor oldAnchorFrom;
	internal MUISpriteBounds spriteBounds;
	public void SetSpriteBounds(MUISpriteBounds bounds)
	{
		spriteBounds = bounds;
	}
	public void SetCustomData(object customDataIn)
	{
		customData = customDataIn;
	}
	public virtual void Replace(string keyIn, object replacement)
	{
	}
	public virtual void Start()
	{
	}
}
