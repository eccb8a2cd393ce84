using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(BitmapTextRenderer))]
public class MUITextBounds : MonoBehaviour
{
	[HideInInspector]
	public BitmapTextRenderer muitext;
	[HideInInspector]
	public BoxCollider boxCollider;
	public float colliderScaleX;
	public float colliderScaleY;
	public void Start()
	{
		muitext = GetComponent<BitmapTextRenderer>();
		boxCollider = GetComponent<BoxCollider>();
		Update();
	}
	public void Update()
	{
		Rect nonClippedBounds = muitext.bitmapText.nonClippedBounds;
		boxCollider.center = nonClippedBounds.center * 0.01f;
		boxCollider.size = new Vector3(nonClippedBounds.width * 0.01f * colliderScaleX, nonClippedBounds.height * 0.01f * colliderScaleY, 0.01f);
	}
	public void OnDestroy()
	{
	}
}
