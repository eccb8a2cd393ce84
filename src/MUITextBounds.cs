/*
 * Keeps the box collider around the laid-out text of this object's BitmapTextRenderer, updated
 * every frame, so MUISystem's raycasts can hit the text.
 */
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
		// nonClippedBounds is in UI pixels while the mesh was scaled by UI_WORLD_SCALE, so the
		// same factor applies here.
		boxCollider.center = nonClippedBounds.center * MUISystem.UI_WORLD_SCALE;
		boxCollider.size = new Vector3(nonClippedBounds.width * MUISystem.UI_WORLD_SCALE * colliderScaleX, nonClippedBounds.height * MUISystem.UI_WORLD_SCALE * colliderScaleY, 0.01f);
	}
	public void OnDestroy()
	{
	}
}
