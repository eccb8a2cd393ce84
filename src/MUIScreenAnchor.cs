using UnityEngine;

[ExecuteInEditMode]
public class MUIScreenAnchor : MonoBehaviour 
{
    public const float topPad = 0.6f; //DEFAULT TOP MARGIN
    public const float bottomPad = 1.0f; //DEFAULT BOTTOM MARGIN
    public const float rightPad = 0.5f; //DEFAULT RIGHT MARGIN
    public const float leftPad = 0.5f; //DEFAULT LEFT MARGIN

    public bool debug;
    public bool ignoreAnchor;
    public TextAnchor screenAnchor = TextAnchor.UpperLeft;
    public float x;
    public float y;
    
    private TextAnchor oldAnchor = TextAnchor.UpperLeft;
    private float oldScreenW = -1.0f;
    private float oldScreenH = -1.0f;
    private float oldX;
    private float oldY;
    
    public GameObject worldAnchor = null;
    public bool offsetInViewportSpace = false;
    
    public bool refreshInLateUpate = false;
    
    // The anchor's point of the view: (0,0) at the lower left, (1,1) at the upper right.
    private static Vector2 AnchorViewport(TextAnchor anchor)
    {
        return new Vector2((int)anchor % 3 / 2f, 1f - (int)anchor / 3 / 2f);
    }
    
    // The point of the UI camera's view at the anchor, in the space of t's parent at t's depth.
    public static Vector3 ScreenPoint(Transform t, TextAnchor anchor)
    {
        return ViewportPoint(t, AnchorViewport(anchor));
    }
    
    public static Vector3 ViewportPoint(Transform t, Vector2 viewport)
    {
        Camera cam = MUISystem.instance.GetComponent<Camera>();
        Vector3 world = cam.ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, cam.WorldToViewportPoint(t.position).z));
        return t.parent == null ? world : t.parent.InverseTransformPoint(world);
    }
    
    public void RefreshPosition()
    {
        if (ignoreAnchor)
            return;
        Vector3 viewport = AnchorViewport(screenAnchor);
        if (worldAnchor != null)
            viewport = Camera.main.WorldToViewportPoint(worldAnchor.transform.position);
        Vector3 offset = new Vector3(x, y, 0);
        if (offsetInViewportSpace)
        {
            viewport += offset;
            offset = Vector3.zero;
        }
        transform.localPosition = ViewportPoint(transform, viewport) + offset;
        oldAnchor = screenAnchor;
        oldScreenW = Screen.width;
        oldScreenH = Screen.height;
        oldX = x;
        oldY = y;
    }
    
    private bool NeedsRefresh()
    {
        return worldAnchor != null || oldScreenW != Screen.width || oldScreenH != Screen.height || oldAnchor != screenAnchor || oldX != x || oldY != y;
    }

    public virtual void Awake()
    {
        RefreshPosition();
    }
    
    //Method to adjust the Gameobjects position to its ideal.
    public virtual void Update()
    {
        if (!refreshInLateUpate && NeedsRefresh())
            RefreshPosition();
    }

    //This function will be run after an object has moved, so children
    //don't jitter.
    public virtual void LateUpdate()
    {
        if (refreshInLateUpate && NeedsRefresh())
            RefreshPosition();
	}
    
    // For dynamic use
    public void SetAnchor(TextAnchor anchor, float xOffset = 0, float yOffset = 0)
    {
        screenAnchor = anchor;
        x = xOffset;
        y = yOffset;
        worldAnchor = null;
        RefreshPosition();
    }
    
    // For dynamic use
    public void SetAnchor(GameObject anchor, float xOffset = 0, float yOffset = 0)
    {
        worldAnchor = anchor;
        x = xOffset;
        y = yOffset;
        RefreshPosition();
    }
    
    public void OnDrawGizmos()
    {
	}
}
