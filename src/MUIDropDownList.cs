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
    
    private Vector3 mouseDownPosition;
	
    #endregion
    
    public static void CloseCurrent()
    {
        if (currentDropDownListPanel != null)
            currentDropDownListPanel.SetActive(false);
        currentDropDownListPanel = null;
    }
    
    public override void Awake()
    {
        base.Awake();
        SetClickCallback(OnClickDropDownListToggle);
        SetMouseOverCallback(OnMouseOverDropDownListToggle);
        SetMouseLeaveCallback(OnMouseLeaveDropDownListToggle);
        MakeList();
        HideList();
    }
    
    // Uses the list panel set in the editor, or makes one holding a list of listWidth x listHeight.
    public void MakeList()
    {
        if (listPanel == null)
        {
            GameObject panel = new GameObject("ListPanel");
            panel.transform.SetParent(listAnchor != null ? listAnchor : transform, false);
            GameObject listObj = new GameObject("List");
            listObj.SetActive(false);
            listObj.transform.SetParent(panel.transform, false);
            MUIList newList = listObj.AddComponent<MUIList>();
            newList.width = listWidth;
            newList.height = listHeight;
            listObj.SetActive(true);
            listPanel = panel;
        }
        SetListObject(listPanel);
    }

    public void SetListObject(GameObject listObj)
    {
        listPanel = listObj;
        list = listObj.GetComponentInChildren<MUIList>(true);
        scrollbar = listObj.GetComponentInChildren<MUISlider>(true);
        SetObjectAndChildrenLayer(listObj);
    }

    public void SetObjectAndChildrenLayer(GameObject obj)
    {
        obj.layer = gameObject.layer;
        foreach (Transform child in obj.transform)
            SetObjectAndChildrenLayer(child.gameObject);
    }
    
    public void OnMouseOverDropDownListToggle( MUIElement elem )
    {
        mouseOver = true;
    }
    
    public void OnMouseLeaveDropDownListToggle( MUIElement elem )
    {
        mouseOver = false;
    }
    
    public void OnClickDropDownListToggle( MUIElement elem )
    {
        if (!autoHiddenThisFrame)
            ToggleList();
    }
    
    public void OnEnable()
    {
        refreshChoices = true;
        refreshCurrent = true;
    }
    
    #region Updates
    
    // After the UI has taken this frame's input, a click off the toggle (on a choice or outside) closes the list.
    public void Update()
    {
        autoHiddenThisFrame = false;
        MUISystem.instance.Update();
        if (Input.GetMouseButtonDown(0))
            mouseDownPosition = Input.mousePosition;
        if (listPanel.activeSelf && Input.GetMouseButtonUp(0) && !mouseOver && (Input.mousePosition - mouseDownPosition).magnitude < MUISystem.DRAG_THRESHOLD)
        {
            HideList();
            autoHiddenThisFrame = true;
        }
        RefreshWhenNeeded();
    }

    private void ReclaimCameraAndFitToScreen()
    {
    }
	
    public static void SetScissorRect(Camera cam, Rect r)
    {
    }
	
    // The current choice's data goes to this button's replaceables, and the entries are rebuilt while the list shows.
    public void RefreshWhenNeeded()
    {
        if (refreshCurrent && currentReplacementData != null)
        {
            foreach (Replaceable replaceable in GetComponentsInChildren<Replaceable>(true))
                if (!replaceable.transform.IsChildOf(listPanel.transform))
                    foreach (KeyValuePair<string, object> pair in currentReplacementData)
                        replaceable.Replace(pair.Key, pair.Value);
            refreshCurrent = false;
        }
        if (refreshChoices && entryReplacementDataList != null && listPanel.activeSelf)
        {
            RefreshChoices();
            refreshChoices = false;
        }
    }

    public void RefreshListData( Dictionary<string, object> currentChoiceReplacements, List<Dictionary<string, object>> entryReplacementsList )
    {
        currentReplacementData = currentChoiceReplacements;
        entryReplacementDataList = entryReplacementsList;
        refreshCurrent = true;
        refreshChoices = true;
    }
    
    public void RefreshChoices()
    {
        list.Clear(true);
        foreach (Dictionary<string, object> data in entryReplacementDataList)
        {
            Transform entry = Instantiate(listEntryPrefab);
            entry.gameObject.SetActive(true);
            entry.gameObject.AddComponent<SkinManager>().Replace(data);
            list.AddListElement(entry.gameObject);
        }
        SetObjectAndChildrenLayer(listPanel);
    }
    
    public void RefreshListLength(int length)
    {
    }
    
    public void ShowList()
    {
        CloseCurrent();
        listPanel.SetActive(true);
        currentDropDownListPanel = listPanel;
        RefreshWhenNeeded();
    }
    
    public void HideList()
    {
        listPanel.SetActive(false);
        if (currentDropDownListPanel == listPanel)
            currentDropDownListPanel = null;
    }
    
    public void ToggleList()
    {
        if (listPanel.activeSelf)
            HideList();
        else
            ShowList();
    }
    
    #endregion
}
