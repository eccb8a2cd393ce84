using System.Collections.Generic;
using UnityEngine;

public class MUIDropDownList : MUISimpleButton
{
    public MUIDropDownList()
    {
    }

    #region Public data (set in editor properties)

    public float listWidth;
    public float listHeight;
    public GameObject listPanel;
    public Transform listAnchor;
    public MUIList list;
    public Transform listEntryPrefab;
    public MUIImage listBG;
    public MUISlider scrollbar;
    public MUIImage scrollBG;
    public MUIButton scrollButton;
    #endregion
    
    #region Pending data from parent
    
    // Data from the list this represents, to apply to itself
    public Dictionary<string, object>                      currentReplacementData;
    
    // Data for each list entry (each element of the list has its own dictionary)
    public List<Dictionary<string, object>>                entryReplacementDataList;
    
    #endregion
    
    #region Private members

    // A static reference to the currently active panel that a drop down list is displaying in
    private static GameObject currentDropDownListPanel;
    
    // should refresh the drop down list choices?
    private bool refreshChoices;
    // should refresh the currently selected choice?
    private bool refreshCurrent;
    // mouse over?
    private bool mouseOver;
    // whether or not we auto closed this frame;
    private bool autoHiddenThisFrame;
    
    // Render restriction variables
    //Current dimensions of screen
    private int		oldScreenWidth;
    private	int		oldScreenHeight;
	
    private float		lastListHeight;
	
    Rect buttonScreenRect;
    Rect listPanelScreenRect;
	
    private static Camera           _camera = null;
	
    #endregion
    
    public static void CloseCurrent()
    {
    }
    
    public override void Awake()
    {
    }
    
    public void MakeList()
    {
    }

    public void SetListObject(GameObject listObj)
    {
    }

    public void SetObjectAndChildrenLayer(GameObject obj)
    {
    }
    
    public void OnMouseOverDropDownListToggle( MUIElement elem )
    {
    }
    
    public void OnMouseLeaveDropDownListToggle( MUIElement elem )
    {
    }
    
    public void OnClickDropDownListToggle( MUIElement elem )
    {
    }
    
    public void OnEnable()
    {
    }
    
    #region Updates
    
    public void Update()
    {
    }

    private void ReclaimCameraAndFitToScreen()
    {
    }
	
    public static void SetScissorRect(Camera cam, Rect r)
    {
    }
	
    public void RefreshWhenNeeded()
    {
    }

    public void RefreshListData( Dictionary<string, object> currentChoiceReplacements, List<Dictionary<string, object>> entryReplacementsList )
    {
    }
    
    public void RefreshChoices()
    {
    }
    
    public void RefreshListLength(int length)
    {
    }
    
    public void ShowList()
    {
    }
    
    public void HideList()
    {
    }
    
    public void ToggleList()
    {
    }
    
    #endregion
}
