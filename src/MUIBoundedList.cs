using UnityEngine;
using System.Collections.Generic;

public class MUIBoundedList : MUIList
{
    public delegate GameObject ShowElementCallback(int index);
    public delegate void HideElementCallback(GameObject oldObject, int index);
    public delegate void UpdateElementCallback(GameObject oldObject, int index);

    private ShowElementCallback showElementCallback = null;
    private HideElementCallback hideElementCallback = null;

    private int firstShownElement = 0;

    private List<GameObject> shownElements = new List<GameObject>();

    public int emulatedLength;
    
    public override void Update()
    {
    }
    
    public override void RefreshItems()
    {
    }
    
    #region Bounded List Management.
    public void UpdateListElements(UpdateElementCallback updateCallback)
    {
    }
    
    private void ShowIndexes(int index, int count)
    {
    }
    
    private void HideIndexes(int index, int count)
    {
    }
    #endregion
    
    public void SetShowElementCallback(ShowElementCallback callback)
    {
	}
	
    public void SetHideElementCallback(HideElementCallback callback)
    {
	}
}
