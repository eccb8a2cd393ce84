/*
 * An image stretched between two screen anchors. Each rebuild measures both anchor points with
 * MUIScreenAnchor.ScreenPoint, sets width, height and position from them, then builds the mesh.
 * Update marks the image dirty when the screen size changes.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MUIScreenImage : MUIImage
{
    float oldH;
    float oldW;
    
    public TextAnchor _anchor1 = TextAnchor.UpperLeft;
    public TextAnchor _anchor2 = TextAnchor.LowerRight;
    public Vector2 _offset1;
    public Vector2 _offset2;

    #region Screen Anchor
    public TextAnchor anchor1
    {
        set
        { _anchor1 = value; MakeDirty(); }
	}
	
    public Vector2 offset1
    {
        set
        { _offset1 = value; MakeDirty(); }
	}
	
    public TextAnchor anchor2
    {
        set
        { _anchor2 = value; MakeDirty(); }
	}
	
    public Vector2 offset2
    {
        set
        { _offset2 = value; MakeDirty(); }
	}
	
    // Spans the image from the first screen anchor (plus its offset in UI pixels) to the second.
    public override void RebuildMesh()
    {
        oldW = Screen.width;
        oldH = Screen.height;
        Vector3 p1 = MUIScreenAnchor.ScreenPoint(transform, _anchor1) + (Vector3)_offset1 * MUISystem.UI_WORLD_SCALE;
        Vector3 p2 = MUIScreenAnchor.ScreenPoint(transform, _anchor2) + (Vector3)_offset2 * MUISystem.UI_WORLD_SCALE;
        width = Mathf.Abs(p2.x - p1.x) / MUISystem.UI_WORLD_SCALE;
        height = Mathf.Abs(p2.y - p1.y) / MUISystem.UI_WORLD_SCALE;
        // Subtracting the bounds centre puts the quad's centre midway between the two points,
        // whatever anchorFrom is.
        transform.localPosition = (p1 + p2) / 2f - Bounds.center;
        base.RebuildMesh();
	}
    
    private void Update()
    {
        if (oldW != Screen.width || oldH != Screen.height)
            MakeDirty();
    }
    #endregion
}
