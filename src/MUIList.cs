/*
 * A scrolling list that moves a single child, listParent, which holds the elements; a
 * MUIMultiBounds on listParent stacks the added elements and gives the content size. scrollOffset
 * maps onto listParent's position. Each Update either follows an active drag or runs a damped
 * spring towards a target: the nearest valid offset for vertical lists, the current page's offset
 * for horizontal ones. Horizontal lists page: a drag end snaps to a page, pills mark the current
 * page, and loopList moves elements from one end to the other so scrolling never ends. An optional
 * MUISlider mirrors the offset and scrolls the list when dragged.
 */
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

    /// <summary>
    /// Spring constant per unit of stretch in Slide.
    /// </summary>
    private const float springForce = 200.0f;

    public BoxCollider boxCollider;
    protected MUIMultiBounds _boundsObject;
    public MUIListDirection scrollDirection = MUIListDirection.Vertical;

    /// <summary>
    /// Size of the view in UI pixels, scaled by UI_WORLD_SCALE for the collider and for scrolling.
    /// </summary>
    public float width=0, height=0; 
	
	//List Scrolling
    private float scrollVel=0.0f;
	
    private int SmoothingFrames = -1;
    /// <summary>
    /// Velocity damping that Slide uses when the offset is on its target; springDampening is used
    /// while it is stretched away from it.
    /// </summary>
    private float linearDrag = 5.0f;
    private float invLinearDrag = 1.0f / 5.0f;
    private float springDampening = 25.0f;
    /// <summary>
    /// Slide snaps onto the target once the offset is within 0.001 of it and moving slower than
    /// this.
    /// </summary>
    public float snappingThresh = 0.05f;
	
    /// <summary>
    /// Offset at the start of a drag; HandleDragEnd compares the end offset with it to tell which
    /// way the drag went.
    /// </summary>
    private float initialPageDragOffset = 0.0f;
    private float pageDragOffset = 0.0f;
	
    /// <summary>
    /// Target offset of the current page, pageIndex * viewSize.
    /// </summary>
    private float pageSnapOffset = 0.0f;
    private int pageIndex = 0;
    private float pageSnapPct = 0.0f;
    /// <summary>
    /// A drag end turns the page when scrollVel * deltaTime exceeds this.
    /// </summary>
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
    
    /// <summary>
    /// Parent of every element; the list scrolls by moving it.
    /// </summary>
    protected GameObject listParent=null;
    
    private bool isInitialized=false;
    
    private float lastDragPosition;
	
	#region Events
    
    /// <summary>
    /// Raised by SetPage with the new page index, even when the page did not change.
    /// </summary>
    public event Action<int>       MUIListPageChanged;
    
    #endregion
	
    #region Properties
    /// <summary>
    /// Initializes on first use, so elements can be added before OnEnable.
    /// </summary>
    public Transform elementParent { get { Init(); return listParent.transform; } }
    
    protected bool vertical { get { return scrollDirection == MUIListDirection.Vertical; } }
    // Sizes along the scroll axis, in local units.
    protected float viewSize { get { return (vertical ? height : width) * MUISystem.UI_WORLD_SCALE; } }
    private float contentSize { get { return vertical ? _boundsObject.bounds.size.y : _boundsObject.bounds.size.x; } }
    private float scrollRange { get { return Mathf.Max(0f, contentSize - viewSize); } }
    /// <summary>
    /// Example: content 450 and view 200 give ceil(2.25 - 0.01) = 3 pages; the 0.01 keeps content a
    /// hair over a whole number of views from adding an empty page, and empty content still counts
    /// as 1 page.
    /// </summary>
    private int pageCount { get { return Mathf.Max(1, Mathf.CeilToInt(contentSize / viewSize - 0.01f)); } }
    
    // How far the content is scrolled from its start (its top, or its left end), in local units.
    protected float scrollOffset
    {
        get
        {
            Vector3 p = listParent.transform.localPosition;
            // Vertically, the position is y = viewSize/2 + offset, so offset 0 puts listParent's
            // origin, where the first element's top sits, at the view's top edge; horizontally the
            // same holds with x negated.
            return vertical ? p.y - viewSize / 2f : -p.x - viewSize / 2f;
        }
        set
        {
            // The elements sit a little in front of the list, so that they take clicks before it.
            float z = -MUIDepth.singleElementDepth;
            listParent.transform.localPosition = vertical ? new Vector3(0, viewSize / 2f + value, z) : new Vector3(-viewSize / 2f - value, 0, z);
        }
    }
    
    // The mouse along the scroll axis, growing the way the offset does.
    private float dragPosition { get { return vertical ? MUISystem.instance.mousePosition.y : -MUISystem.instance.mousePosition.x; } }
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
        AddListElement(newListElement, 0.0f);
    }
    
    public virtual void AddListElement( GameObject newListElement, float overlapPercent )
    {
        Init();
        // Names come from the child count, so names can repeat after elements are removed.
        newListElement.name = "ListElement" + listParent.transform.childCount;
        newListElement.transform.SetParent(listParent.transform, false);
        // Reset before stacking, because AddBoundsObject moves the element relative to its current
        // position.
        newListElement.transform.localPosition = Vector3.zero;
        // overlapPercent draws the element back over the previous one by that share of its own
        // size.
        _boundsObject.AddBoundsObject(newListElement, vertical, overlapPercent);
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
        Init();
    }
	
    public virtual void OnDisable()
    {
        // A drag cut short by disabling does not resume.
        dragging = false;
    }
	
	#region Pagination control
    public void SetPage( int idx )
    {
        SetPage(idx, true);
    }
    
    public void SetPage( int idx, bool scrollToPage )
    {
        // Clamped to the existing pages; e.g. SetPage(5) with 3 pages goes to page 2.
        pageIndex = Mathf.Clamp(idx, 0, pageCount - 1);
        pageSnapOffset = pageIndex * viewSize;
        // With scrollToPage, only the target moves, and a horizontal list's Update springs to it;
        // a vertical list's Update ignores this target.
        if (!scrollToPage)
        {
            scrollOffset = pageSnapOffset;
            scrollVel = 0.0f;
        }
        UpdatePagePills();
        if (MUIListPageChanged != null)
            MUIListPageChanged(pageIndex);
	}
	
    public void RecreatePagePills()
    {
        DestroyPagePills();
        CreatePagePills();
	}
	
    // One empty pill per page in a row under the list, and the filled pill on the current page.
    private void CreatePagePills()
    {
        // Pills are made only when both prefab names, which are Resources paths, are set.
        if (string.IsNullOrEmpty(pillEmptyPrefabName) || string.IsNullOrEmpty(pillFilledPrefabName))
            return;
        pillEmptyPrefab = Resources.Load<GameObject>(pillEmptyPrefabName).transform;
        pillFilledPrefab = Resources.Load<GameObject>(pillFilledPrefabName).transform;
        emptyPills = new List<MUIImage>();
        for (int i = 0; i < pageCount; i++)
        {
            Transform pill = Instantiate(pillEmptyPrefab, transform);
            // Centres the row: with 3 pages and spacing 20, the pills sit at x -20, 0 and 20 on
            // the list's bottom edge. pageCount is read here, so RecreatePagePills must run after
            // the content changes.
            pill.localPosition = new Vector3((i - (pageCount - 1) / 2.0f) * pillSpacing, -height * MUISystem.UI_WORLD_SCALE / 2.0f, 0);
            emptyPills.Add(pill.GetComponent<MUIImage>());
        }
        filledPill = Instantiate(pillFilledPrefab, transform).GetComponent<MUIImage>();
        UpdatePagePills();
	}

    private void UpdatePagePills()
    {
        // The filled pill sits on top of the current page's empty pill.
        if (filledPill != null && pageIndex < emptyPills.Count)
            filledPill.transform.localPosition = emptyPills[pageIndex].transform.localPosition;
	}
	
    private void DestroyPagePills()
    {
        if (emptyPills != null)
            foreach (MUIImage pill in emptyPills)
                Destroy(pill.gameObject);
        emptyPills = null;
        if (filledPill != null)
            Destroy(filledPill.gameObject);
        filledPill = null;
	}
	
	#endregion
	
    public override void Start()
	{
        Init();
	}
	
    private void Init()
    {
        if (isInitialized)
            return;
        isInitialized = true;
        boxCollider = GetComponent<BoxCollider>();
        CreateListParent();
        // Lists always take drag input, whatever inputFlags the editor set.
        inputFlags |= MUIInputFlags.Draggable;
        if (scrollbar != null)
        {
            scrollbar.SetSlidingCallback(OnScrollSlide);
            scrollbarButton = scrollbar.GetComponentInChildren<MUIButton>();
        }
        // The collider matches the view size and is centred on the list, so a drag anywhere in the
        // view reaches it.
        UpdateColliderSize();
        CreatePagePills();
	}
    
    private void OnScrollSlide( MUIElement elem )
    {
        // On a vertical slider 1 is the top, which is offset 0, so the value is inverted.
        ScrollTo(vertical ? 1.0f - scrollbar.currentPercent : scrollbar.currentPercent);
	}
    
    public override void HandleDragBegin()
    {
        // A drag on an unscrollable list is recorded but moves nothing.
        dragging = isScrollable;
        lastDragPosition = dragPosition;
        initialPageDragOffset = scrollOffset;
    }
    
    // A horizontal list settles on the nearest page, or turns one page when flicked.
    public override void HandleDragEnd()
    {
        dragging = false;
        if (vertical)
            return;
        // Example: view 200 and an offset of 290 after dragging from page 1 (offset 200) give
        // pageSnapPct 1.45, which rounds to page 1; a fast flick with pageDragOffset 90 then turns
        // to page 2, while a slow drag springs back to page 1.
        pageDragOffset = scrollOffset - initialPageDragOffset;
        pageSnapPct = scrollOffset / viewSize;
        int page = Mathf.RoundToInt(pageSnapPct);
        if (page == pageIndex && Mathf.Abs(scrollVel * Time.deltaTime) > pageTurnVelThreshold)
            page += pageDragOffset > 0 ? 1 : -1;
        SetPage(page, true);
    }
    
    public override void HandleScrollWheel(float amount)
    {
        if (isScrollable)
            ScrollAmount(amount);
    }
    #endregion
	
	#region Creation / Maintenance Methods
    private void CreateListParent()
    {
        if (listParent == null)
        {
            // Made only once, on the list's own layer.
            listParent = new GameObject("ListParent");
            listParent.layer = gameObject.layer;
            listParent.transform.SetParent(transform, false);
        }
        _boundsObject = listParent.GetComponent<MUIMultiBounds>() ?? listParent.AddComponent<MUIMultiBounds>();
        ResetListParent();
	}
	
    public void ResetListParent()
    {
        // Puts the content start at the top of the view and stops any motion.
        scrollOffset = 0.0f;
        scrollVel = 0.0f;
        pageIndex = 0;
        pageSnapOffset = 0.0f;
	}
	
    public virtual void Clear( bool destroyChildren = false )
    {
        foreach (Transform child in listParent.transform)
        {
            // Detaching first takes the child out of listParent at once, since Destroy happens
            // later in the frame; without destroyChildren, the detached elements stay in the scene
            // at the root.
            child.SetParent(null);
            if (destroyChildren)
                Destroy(child.gameObject);
        }
        _boundsObject.clear();
        ResetListParent();
	}

    public void UpdateColliderSize()
    {
        // Thin in z, and sized in local units from the UI-pixel width and height.
        boxCollider.size = new Vector3(width * MUISystem.UI_WORLD_SCALE, height * MUISystem.UI_WORLD_SCALE, 0.01f);
        boxCollider.center = Vector3.zero;
	}
	#endregion

    #region Updates
    public virtual void Update()
	{
        if (vertical)
            UpdateVerticalScrolling();
        else
            UpdateHorizontalScrolling();
        // While the slider is being dragged it drives the list, so its value is not overwritten.
        if (scrollbar != null && !scrollbar.dragging)
        {
            // Example: scrollRange 300 and offset 75 give 0.25, which a vertical slider shows as
            // 0.75.
            float pct = scrollRange > 0 ? Mathf.Clamp01(scrollOffset / scrollRange) : 0.0f;
            scrollbar.SetScrollValue(vertical ? 1.0f - pct : pct, false);
        }
	}
	
    private void UpdateHorizontalScrolling() 
    {
        if (!FollowDrag())
            Slide(pageSnapOffset);
        // Needs at least two elements to move one to the other end.
        if (loopList && listParent.transform.childCount > 1)
        {
            // Past the end the first element moves to the back; before the start the last one
            // moves to the front.
            if (scrollOffset > scrollRange)
                MoveLeftMostElement();
            else if (scrollOffset < 0.0f)
                MoveRightMostElement();
        }
	}

    public void ScrollTo(float percentage)
    {
        // percentage 0 is the start and 1 the end; the value is not clamped.
        scrollOffset = percentage * scrollRange;
        scrollVel = 0.0f;
	}
	
    #region Scroll Controls
    // One page towards the start (up) or the end.
    public void ScrollList(bool up)
    {
        // A vertical list moves one whole view length; a horizontal list moves one page through
        // SetPage, which clamps.
        if (vertical)
            ScrollAmount(up ? 1.0f : -1.0f);
        else
            SetPage(pageIndex + (up ? -1 : 1));
	}
	
    public void ScrollAmount(float scroll)
    {
        // Clamped to [0, scrollRange], with positive amounts moving towards the start. Example:
        // view 200, offset 300 and scroll 1 give 100.
        scrollOffset = Mathf.Clamp(scrollOffset - scroll * viewSize, 0.0f, scrollRange);
	}
    #endregion
    
    // Update the actual positions of the children of the list
    public virtual void RefreshItems()
    {
        // Restacks every child from scratch in sibling order; MoveLeftMostElement and
        // MoveRightMostElement rely on this after reordering.
        _boundsObject.clear();
        foreach (Transform child in listParent.transform)
        {
            child.localPosition = Vector3.zero;
            _boundsObject.AddBoundsObject(child.gameObject, vertical);
        }
    }
	
    private void UpdateVerticalScrolling() 
    {
        // Past either end the target is the nearest end, so the spring pulls back; inside the
        // range the target is the offset itself, so only momentum and damping act.
        if (!FollowDrag())
            Slide(Mathf.Clamp(scrollOffset, 0.0f, scrollRange));
	}
    
    private bool FollowDrag()
    {
        if (!dragging)
            return false;
        // Moves the content by exactly the mouse movement since the last frame.
        float delta = dragPosition - lastDragPosition;
        lastDragPosition += delta;
        scrollOffset += delta;
        // The last frame's velocity carries on as momentum after release; a zero deltaTime gives
        // velocity 0.
        scrollVel = Time.deltaTime > 0 ? delta / Time.deltaTime : 0.0f;
        return true;
    }
    
    // Slides on with the velocity, slowed by the drag, while a spring pulls the offset to the target.
    private void Slide(float target)
    {
        float dt = Time.deltaTime;
        float stretch = scrollOffset - target;
        // Without momentum, a list at rest inside its range stops at once; forceStopSliding zeroes
        // the velocity, but the spring still acts during this frame.
        if (forceStopSliding || (!momentum && stretch == 0))
            scrollVel = 0.0f;
        // Damped spring stepped once per frame: acceleration = -stretch * 200 - velocity *
        // damping. Example: stretch 10, velocity 0 and dt 0.02 make the velocity -40, and the
        // offset moves by -0.8.
        scrollVel -= (stretch * springForce + scrollVel * (stretch != 0 ? springDampening : linearDrag)) * dt;
        scrollOffset += scrollVel * dt;
        if (Mathf.Abs(scrollOffset - target) < 0.001f && Mathf.Abs(scrollVel) < snappingThresh)
        {
            scrollOffset = target;
            scrollVel = 0.0f;
        }
    }
	#endregion
    
    #region Debug Functions
    private void OnDrawGizmos()
    {
    }
    #endregion
    
    // Puts the first element behind the last, keeping the view on the same elements.
    private void MoveLeftMostElement()
    {
        // Example: elements 100 wide at x 0 and 100; after restacking, the second one is at x 0, a
        // shift of -100, so the offset drops by 100 and the same element stays in view.
        Transform second = listParent.transform.GetChild(1);
        float x = second.localPosition.x;
        listParent.transform.GetChild(0).SetAsLastSibling();
        RefreshItems();
        ShiftScroll(second.localPosition.x - x);
    }
    
    // Puts the last element before the first, keeping the view on the same elements.
    private void MoveRightMostElement()
    {
        Transform first = listParent.transform.GetChild(0);
        float x = first.localPosition.x;
        listParent.transform.GetChild(listParent.transform.childCount - 1).SetAsFirstSibling();
        RefreshItems();
        ShiftScroll(first.localPosition.x - x);
    }
    
    private void ShiftScroll(float shift)
    {
        // Moves every stored offset together, so a drag or page snap in progress continues against
        // the new layout; pageIndex is recomputed from the shifted target.
        scrollOffset += shift;
        initialPageDragOffset += shift;
        pageSnapOffset += shift;
        pageIndex = Mathf.RoundToInt(pageSnapOffset / viewSize);
    }
    
    public void SetScrollable( bool scrollable )
    {
        isScrollable = scrollable;
    }
    
    private void OnElementClick( MUIElement element )
    {
    }
    
    private void OnElementPressAndHold( MUIElement element )
    {
    }
}
