/*
 * Keeps an array of SplineNode components and builds a tube mesh of width 0.075 around them into
 * the MeshFilter and MeshRenderer that its attributes require, in edit mode as well as play mode.
 * A dirty flag that starts true, the previous segment count and a cached triangle array sit beside
 * CreateMesh. SetTransformWithSplineWorldPos places a transform at a spline position from 0 to 1.
 */
using System;
using UnityEngine;


[ExecuteInEditMode]
[RequireComponent (typeof (MeshFilter))]
[RequireComponent (typeof (MeshRenderer))]
public class SplineManager : MonoBehaviour
{
    internal SplineNode[] mNodes = null;

    public float tubeWidth = 0.075f;
    public bool isLinear = true;

    internal bool dirty = true;

    private int oldNumSegments = 0;
    private int[] tris;

    private bool init;

    public virtual void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Sets the transform along the curve
    /// </summary>
    /// <param name="theTransform">Object to update</param>
    /// <param name="value">Spline position (between 0 and 1.0f)</param>
    internal void SetTransformWithSplineWorldPos(Transform theTransform, float value)
    {
    }

    /// <summary>
    /// Builds a mesh around a set of nodes...
    /// </summary>
    internal void CreateMesh(bool forceCreate)
    {
    }
}
