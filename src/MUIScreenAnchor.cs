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
    
    public void RefreshPosition()
    {
    }

    public virtual void Awake()
    {
    }
    
    //Method to adjust the Gameobjects position to its ideal.
    public virtual void Update()
    {
    }

    //This function will be run after an object has moved, so children
    //don't jitter.
    public virtual void LateUpdate()
    {
	}
    
    // For dynamic use
    public void SetAnchor(TextAnchor a, float xOffset = 0, float yOffset = 0)
    {
    }
    
    // For dynamic use
    public void SetAnchor(GameObject a, float xOffset = 0, float yOffset = 0)
    {
    }
    
    public void OnDrawGizmos()
    {
	}
}
