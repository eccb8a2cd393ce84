using UnityEngine;

[ExecuteInEditMode]
public class MUIScreenImage : MUIImage
{
    float oldH;
    float oldW;
    
    public TextAnchor _anchor1 = TextAnchor.UpperLeft;
    public TextAnchor _anchor2 = TextAnchor.LowerRight;

    #region Screen Anchor
    public TextAnchor anchor1
    {
        set
        { MakeDirty(); }
	}
	
    public Vector2 offset1
    {
        set
        { MakeDirty(); }
	}
	
    public TextAnchor anchor2
    {
        set
        { MakeDirty(); }
	}
	
    public Vector2 offset2
    {
        set
        { MakeDirty(); }
	}
	
    public override void RebuildMesh()
    {
	}
    #endregion
}
