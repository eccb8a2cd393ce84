/*
 * Lays out a list's elements end to end and keeps the box around them in this object's local
 * space. AddBoundsObject moves each new object so it starts where the last one ended, downwards
 * when vertical and rightwards otherwise. Update recomputes the box from the tracked objects'
 * meshes unless emulation is on. Emulate instead describes a list of identical elements from one
 * prototype, and AddEmulatedBoundsObject places an element by its index without tracking it;
 * trueBounds is bounds scaled by the lossy scale.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode()]
public class MUIMultiBounds : MonoBehaviour
{
    public List<GameObject> boundsObjects;
    public Bounds bounds;
    public Bounds trueBounds;
	
    /// <summary>
    /// Nonzero while emulating; clear resets it but leaves emulateElementBounds as it was.
    /// </summary>
    internal int emulateLength = 0;
    internal Bounds emulateElementBounds = default(Bounds);
    internal bool emulateVertical = false;
    
    private bool init = false;
    
    #region Init
    private void Init()
    {
        if (init)
            return;
        init = true;
        if (boundsObjects == null)
            boundsObjects = new List<GameObject>();
    }
    
    public void clear()
    {
        Init();
        boundsObjects.Clear();
        emulateLength = 0;
        bounds = new Bounds();
    }
    
    private void Start()
    {
        Init();
    }
    #endregion Init
    
    // The box of the object's meshes in this object's space (empty, at its position, when it has none).
    private Bounds ObjectBounds(GameObject obj)
    {
        // Starts as an empty box at the object's position, so an object without meshes still has a
        // location.
        Bounds objectBounds = new Bounds(transform.InverseTransformPoint(obj.transform.position), Vector3.zero);
        bool first = true;
        foreach (MeshFilter filter in obj.GetComponentsInChildren<MeshFilter>())
        {
            // Missing or empty meshes are skipped, so they do not stretch the box out to the
            // object's origin.
            if (filter.sharedMesh == null || filter.sharedMesh.vertexCount == 0)
                continue;
            Bounds meshBounds = filter.sharedMesh.bounds;
            // Only the two corners of each mesh box are transformed, which gives the full box only
            // when there is no rotation.
            Vector3 min = transform.InverseTransformPoint(filter.transform.TransformPoint(meshBounds.min));
            Vector3 max = transform.InverseTransformPoint(filter.transform.TransformPoint(meshBounds.max));
            if (first)
                objectBounds = new Bounds(min, Vector3.zero);
            first = false;
            objectBounds.Encapsulate(min);
            objectBounds.Encapsulate(max);
        }
        return objectBounds;
    }
    
    // Any new objects won't be tracked in bounds unless they are visible or Activated before adding them.
    public void AddBoundsObject(GameObject newObject)
    {
        AddBoundsObject(newObject, true);
    }
    
    public void AddBoundsObject(GameObject newObject, bool isVertical)
    {
        AddBoundsObject(newObject, isVertical, 0f);
    }

    // Stacks the object after the others (downwards, or to the right), overlapping them by a share of its size.
    public void AddBoundsObject(GameObject newObject, bool isVertical, float overlapPercent)
    {
        Init();
        Bounds objectBounds = ObjectBounds(newObject);
        bool first = boundsObjects.Count == 0;
        // Vertically, the new top goes to the current bottom, raised by overlapPercent of the new
        // object's height, and the first object's top goes to y 0; horizontally, the new left edge
        // goes to the current right edge, or to x 0 for the first object. Example: bounds bottom
        // -100 and a new object 40 tall with its top at +20 locally and overlap 0.25 give a target
        // top of -90, so the object moves by -110.
        Vector3 move = isVertical
            ? new Vector3(0, (first ? 0 : bounds.min.y + overlapPercent * objectBounds.size.y) - objectBounds.max.y, 0)
            : new Vector3((first ? 0 : bounds.max.x - overlapPercent * objectBounds.size.x) - objectBounds.min.x, 0, 0);
        newObject.transform.localPosition += move;
        objectBounds.center += move;
        // The first object replaces the empty starting box instead of being joined with it at the
        // origin.
        if (first)
            bounds = objectBounds;
        bounds.Encapsulate(objectBounds);
        boundsObjects.Add(newObject);
    }
    
    public void AddEmulatedBoundsObject(GameObject newObject, bool isVertical, int index)
    {
        Bounds objectBounds = ObjectBounds(newObject);
        // Index 3 with elements 50 tall puts the element's top at y -150; this assumes the element
        // starts at local zero, as ShowIndexes sets it.
        newObject.transform.localPosition += isVertical
            ? new Vector3(0, -index * emulateElementBounds.size.y - objectBounds.max.y, 0)
            : new Vector3(index * emulateElementBounds.size.x - objectBounds.min.x, 0, 0);
    }
    
    // Untracks the object and moves the ones after it back into its place.
    public void RemoveBoundsObjectAt(int index, bool isVertical)
    {
        // Measured before removal; later objects move back by its full size, regardless of any
        // overlap it was added with.
        Vector3 size = ObjectBounds(boundsObjects[index]).size;
        boundsObjects.RemoveAt(index);
        for (int i = index; i < boundsObjects.Count; i++)
            boundsObjects[i].transform.localPosition += isVertical ? new Vector3(0, size.y, 0) : new Vector3(-size.x, 0, 0);
        // Recomputes bounds from the remaining objects unless emulating.
        Update();
    }
    
    /// <summary>
    /// Updates the scaled bounds.
    /// </summary>
    private void UpdateScaledBounds()
    {
        trueBounds = new Bounds(Vector3.Scale(bounds.center, transform.lossyScale), Vector3.Scale(bounds.size, transform.lossyScale));
    }
    
    #region MonoBehavior
    public void Update()
    {
        Init();
        // While emulating, bounds stay as Emulate set them.
        if (emulateLength == 0 && boundsObjects.Count > 0)
        {
            bounds = ObjectBounds(boundsObjects[0]);
            for (int i = 1; i < boundsObjects.Count; i++)
                bounds.Encapsulate(ObjectBounds(boundsObjects[i]));
        }
        UpdateScaledBounds();
    }
    
    private void OnDrawGizmos()
    {
    }
    #endregion MonoBehavior
    
    public void Emulate(GameObject prototype, int length, bool isVertical)
    {
        Init();
        emulateElementBounds = ObjectBounds(prototype);
        emulateLength = length;
        Vector3 size = emulateElementBounds.size;
        // Example: vertical, elements 50 tall and length 10 give a centre at y -250 and a height
        // of 500, with the top at 0 like the first placed element.
        bounds = isVertical
            ? new Bounds(new Vector3(emulateElementBounds.center.x, -size.y * length / 2f, 0), new Vector3(size.x, size.y * length, size.z))
            : new Bounds(new Vector3(size.x * length / 2f, emulateElementBounds.center.y, 0), new Vector3(size.x * length, size.y, size.z));
	}
}
