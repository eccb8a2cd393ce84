using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode()]
public class MUIMultiBounds : MonoBehaviour
{
    public List<GameObject> boundsObjects;
    public Bounds bounds;
    public Bounds trueBounds;
	
    internal int emulateLength = 0;
    internal Bounds emulateElementBounds = default(Bounds);
    internal bool emulateVertical = false;
    
    private bool init = false;
    
    #region Init
    private void Init()
    {
    }
    
    public void clear()
    {
    }
    
    private void Start()
    {
        Init();
    }
    #endregion Init
    
    // Any new objects won't be tracked in bounds unless they are visible or Activated before adding them.
    public void AddBoundsObject(GameObject newObject)
    {
    }
    
    public void AddBoundsObject(GameObject newObject, bool isVertical)
    {
    }

    public void AddBoundsObject(GameObject newObject, bool isVertical, float overlapPercent)
    {
    }
    
    public void AddEmulatedBoundsObject(GameObject newObject, bool isVertical, int index)
    {
    }
    
    public void RemoveBoundsObjectAt(int index, bool isVertical)
    {
    }
    
    /// <summary>
    /// Updates the scaled bounds.
    /// </summary>
    private void UpdateScaledBounds()
    {
    }
    
    #region MonoBehavior
    public void Update()
    {
    }
    
    private void OnDrawGizmos()
    {
    }
    #endregion MonoBehavior
    
    public void Emulate(GameObject prototype, int length, bool isVertical)
    {
	}
}
