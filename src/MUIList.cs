using UnityEngine;
using System;
using System.Collections.Generic;

/*--------------------------------------------------
 *
 * MUI LISTS
 *
 *--------------------------------------------------*/

// NOTE: Lists need MUIMultiBounds and a BoxCollider.  Rendering bounds are not an issue.
[ExecuteInEditMode()]
[RequireComponent (typeof(MUIDepthSpacer))]
[RequireComponent (typeof(BoxCollider))]
public class MUIList : MUIElement
{
    private const float MOBILE_SENSITIVITY_REDUCTION_FACTOR = 4.0f;

    private const float springForce = 200.0f;

    public BoxCollider boxCollider;
    private MUIMultiBounds _boundsObject;
    public MUIListDirection scrollDirection = MUIListDirection.Vertical;

    public float width=0, height=0; 
	
	//List Scrolling
    private float scrollVel=0.0f;
	
    private int SmoothingFrames = -1;
    private float linearDrag = 5.0f;
    private float invLinearDrag = 1.0f / 5.0f;
    private float springDampening = 25.0f;
    public float snappingThresh = 0.05f;
	
    private float initialPageDragOffset = 0.0f;
    private float pageDragOffset = 0.0f;
	
    private float pageSnapOffset = 0.0f;
    private int pageIndex = 0;
    private float pageSnapPct = 0.0f;
    private float pageTurnVelThreshold = 0.08f;
	
    public bool usePillOffsetAsAbsolutePos;
    public float pillSpacing;
	
    public string pillFilledPrefabName;
    public string pillEmptyPrefabName;

    private Transform pillFilledPrefab;
    private Transform pillEmptyPrefab;

    private List<MUIImage>  emptyPills;
    private MUIImage filledPill;
	
    public bool loopList;
    public bool momentum=true;
	
    public bool forceStopSliding=false;
	
    private bool dragging=false;

    private bool isScrollable=true;
    public MUISlider scrollbar;
    private MUIButton scrollbarButton;
    
    protected GameObject listParent=null;
    
    private bool isInitialized=false;
	
	#region Events
    
    public event Action<int>       MUIListPageChanged;
    
    #endregion
	
    #region Properties
    #endregion
    
    #region Public methods

    #region Attributes
    private void ResetDefaultValues()
    {
	}
    #endregion

    #region Add/Remove/Movement
    // To ease the overhead of creating elements, use this instead of Transform::parent.  The added element will
    // be positioned at the top of List's list, and has a default name.
    public virtual void AddListElement( GameObject newListElement )
    {
    }
    
    public virtual void AddListElement( GameObject newListElement, float overlapPercent )
    {
    }
    
    public void PrepareListClean( GameObject selectedListElement )
    {
    }
    
    public void PrepareList( GameObject selectedListElement )
    {
    }
    #endregion	
    #endregion
    
    #region Unity Overloaded methods
    public virtual void OnEnable()
    {
    }
	
    public virtual void OnDisable()
    {
    }
	
	#region Pagination control
    public void SetPage( int idx )
    {
    }
    
    public void SetPage( int idx, bool scrollToPage )
    {
	}
	
    public void RecreatePagePills()
    {
	}
	
    private void CreatePagePills()
    {
	}

    private void UpdatePagePills()
    {
	}
	
    private void DestroyPagePills()
    {
	}
	
	#endregion
	
    public override void Start()
	{
	}
	
    private void Init()
    {
	}
    
    private void OnScrollSlide( MUIElement elem )
    {
	}
    #endregion
	
	#region Creation / Maintenance Methods
    private void CreateListParent()
    {
	}
	
    public void ResetListParent()
    {
	}
	
    public virtual void Clear( bool destroyChildren = false )
    {
	}

    public void UpdateColliderSize()
    {
	}
	#endregion

    #region Updates
    public virtual void Update()
	{
	}
	
    private void UpdateHorizontalScrolling() 
    {
	}

    public void ScrollTo(float percentage)
    {
	}
	
    #region Scroll Controls
    public void ScrollList(bool up)
    {
	}
	
    public void ScrollAmount(float scroll)
    {
	}
    #endregion
    
    // Update the actual positions of the children of the list
    public virtual void RefreshItems()
    {
    }
	
    private void UpdateVerticalScrolling() 
    {
	}
	#endregion
    
    #region Debug Functions
    private void OnDrawGizmos()
    {
    }
    #endregion
    
    private void MoveLeftMostElement()
    {
    }
    
    private void MoveRightMostElement()
    {
    }
    
    public void SetScrollable( bool scrollable )
    {
    }
    
    private void OnElementClick( MUIElement element )
    {
    }
    
    private void OnElementPressAndHold( MUIElement element )
    {
    }
}
