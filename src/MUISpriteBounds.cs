/*
 * Keeps this object's box collider matched to its MUIImage bounds every frame, in edit mode too,
 * so MUISystem's raycasts can hit the image.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(MUIImage))]
public class MUISpriteBounds : MonoBehaviour
{
	[HideInInspector]
	public MUIImage muiimage;
	[HideInInspector]
	public BoxCollider boxCollider;
	public float colliderScaleX;
	public float colliderScaleY;
	public void Start()
	{
		muiimage = GetComponent<MUIImage>();
		boxCollider = GetComponent<BoxCollider>();
		Update();
	}
	public void Update()
	{
		// Until the image has a material descriptor, the collider is left as it is.
		if (muiimage.MaterialDesc != null)
		{
			boxCollider.center = muiimage.Bounds.center;
			Vector3 size = muiimage.Bounds.size * MUISystem.UI_WORLD_SCALE;
			boxCollider.size = new Vector3(size.x * colliderScaleX, size.y * colliderScaleY, 0.01f);
		}
	}
	public void OnDestroy()
	{
	}
}
