/*
 * A virtual list that keeps GameObjects alive only for the elements in view. Its bounds are
 * emulated as emulatedLength copies of the first element's size, and each Update runs ShowVisible,
 * which asks the show callback for indexes that came into view and hands those that left to the
 * hide callback. shownElements holds a contiguous run of indexes starting at firstShownElement.
 * Both callbacks must be set before RefreshItems is called with a nonzero length.
 */
using UnityEngine;
using System.Collections.Generic;

public class MUIBoundedList : MUIList
{
    public delegate GameObject ShowElementCallback(int index);
    public delegate void HideElementCallback(GameObject oldObject, int index);
    public delegate void UpdateElementCallback(GameObject oldObject, int index);

    private ShowElementCallback showElementCallback = null;
    private HideElementCallback hideElementCallback = null;

    /// <summary>
    /// List index of shownElements[0].
    /// </summary>
    private int firstShownElement = 0;

    private List<GameObject> shownElements = new List<GameObject>();

    /// <summary>
    /// Number of elements the list acts as if it had; indexes 0 to emulatedLength - 1 go to the
    /// callbacks.
    /// </summary>
    public int emulatedLength;
    
    public override void Update()
    {
        base.Update();
        ShowVisible();
    }
    
    public override void RefreshItems()
    {
        while (shownElements.Count > 0)
            HideIndexes(firstShownElement, 1);
        // An empty list stops here with nothing shown.
        if (emulatedLength == 0)
            return;
        // The first element, shown at the start, gives every element's size.
        ShowIndexes(0, 1);
        // The shown first element gives the size of every element; with emulatedLength 10 and an
        // element 50 units tall, the vertical bounds span 500 units.
        _boundsObject.Emulate(shownElements[0], emulatedLength, vertical);
        ShowVisible();
    }
    
    private void ShowVisible()
    {
        Vector3 size = _boundsObject.emulateElementBounds.size;
        float elementSize = vertical ? size.y : size.x;
        if (elementSize <= 0)
            return;
        // Example: elementSize 50, scrollOffset 120 and viewSize 200 give first = 2 and end =
        // ceil(320 / 50) = 7, so indexes 2 to 6 should be shown.
        int first = Mathf.Clamp(Mathf.FloorToInt(scrollOffset / elementSize), 0, emulatedLength);
        int end = Mathf.Clamp(Mathf.CeilToInt((scrollOffset + viewSize) / elementSize), first, emulatedLength);
        // Hides from the front of the run until it is empty or its first index lies inside the
        // wanted range.
        while (shownElements.Count > 0 && (firstShownElement < first || firstShownElement >= end))
            HideIndexes(firstShownElement, 1);
        // Then trims from the back every index at or past end.
        while (shownElements.Count > 0 && firstShownElement + shownElements.Count > end)
            HideIndexes(firstShownElement + shownElements.Count - 1, 1);
        if (shownElements.Count == 0)
            ShowIndexes(first, end - first);
        else
        {
            int shownEnd = firstShownElement + shownElements.Count;
            // Fills the gap before the run, then the one after it; a zero or negative count does
            // nothing, since the loop body never runs.
            ShowIndexes(first, firstShownElement - first);
            ShowIndexes(shownEnd, end - shownEnd);
        }
    }
    
    #region Bounded List Management.
    public void UpdateListElements(UpdateElementCallback updateCallback)
    {
        // Calls updateCallback for each live element with its list index, in index order.
        for (int i = 0; i < shownElements.Count; i++)
            updateCallback(shownElements[i], firstShownElement + i);
    }
    
    private void ShowIndexes(int index, int count)
    {
        for (int i = index; i < index + count; i++)
        {
            GameObject element = showElementCallback(i);
            element.transform.SetParent(listParent.transform, false);
            element.transform.localPosition = Vector3.zero;
            // Places the element by its index rather than by its neighbours, so elements can be
            // shown in any order.
            _boundsObject.AddEmulatedBoundsObject(element, vertical, i);
            if (shownElements.Count == 0 || i < firstShownElement)
                firstShownElement = i;
            shownElements.Insert(i - firstShownElement, element);
        }
    }
    
    // Hides shown elements at the start or the end of the shown run.
    private void HideIndexes(int index, int count)
    {
        for (int i = index + count - 1; i >= index; i--)
        {
            // The index must be at the front or the back of the run, because firstShownElement
            // advances only when the front element goes; removing from the highest index down
            // keeps earlier positions valid.
            GameObject element = shownElements[i - firstShownElement];
            shownElements.RemoveAt(i - firstShownElement);
            if (i == firstShownElement)
                firstShownElement++;
            hideElementCallback(element, i);
        }
    }
    #endregion
    
    public void SetShowElementCallback(ShowElementCallback callback)
    {
        showElementCallback = callback;
	}
	
    public void SetHideElementCallback(HideElementCallback callback)
    {
        hideElementCallback = callback;
	}
}
