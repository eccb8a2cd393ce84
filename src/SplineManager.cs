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

    private const int CurveSlices = 8;      // path points per node segment when not linear
    private const int TubeSides = 6;
    private Vector3[] nodePositions;        // the nodes' local positions at the last build
    private Vector3[] path;                 // the tube's centre line, local

    public virtual void Start()
    {
        mNodes = GetComponentsInChildren<SplineNode>();
        init = true;
        CreateMesh(true);
    }

    private void Update()
    {
        if (!init)
        {
            return;
        }
        mNodes = GetComponentsInChildren<SplineNode>();
        bool moved = dirty || nodePositions.Length != mNodes.Length;
        for (int i = 0; !moved && i < mNodes.Length; i++)
        {
            moved = mNodes[i].dirty || (transform.InverseTransformPoint(mNodes[i].transform.position) - nodePositions[i]).sqrMagnitude > 1e-10f;
        }
        if (moved)
        {
            CreateMesh(false);
            dirty = false;
            foreach (SplineNode node in mNodes)
            {
                node.dirty = false;
            }
        }
    }

    /// <summary>
    /// Sets the transform along the curve
    /// </summary>
    /// <param name="theTransform">Object to update</param>
    /// <param name="value">Spline position (between 0 and 1.0f)</param>
    internal void SetTransformWithSplineWorldPos(Transform theTransform, float value)
    {
        float length = 0;
        for (int i = 1; i < path.Length; i++)
        {
            length += (path[i] - path[i - 1]).magnitude;
        }
        float left = Mathf.Clamp01(value) * length;
        for (int i = 1; i < path.Length; i++)
        {
            Vector3 d = path[i] - path[i - 1];
            if (left <= d.magnitude || i == path.Length - 1)
            {
                theTransform.position = transform.TransformPoint(path[i - 1] + d.normalized * Mathf.Min(left, d.magnitude));
                theTransform.rotation = Quaternion.LookRotation(transform.TransformDirection(d));
                return;
            }
            left -= d.magnitude;
        }
    }

    /// <summary>
    /// Builds a mesh around a set of nodes...
    /// </summary>
    internal void CreateMesh(bool forceCreate)
    {
        nodePositions = new Vector3[mNodes.Length];
        for (int i = 0; i < mNodes.Length; i++)
        {
            nodePositions[i] = transform.InverseTransformPoint(mNodes[i].transform.position);
        }
        path = isLinear ? nodePositions : Spline.Interpolate(nodePositions, Spline.SplineType.CatmullRom, CurveSlices, false);

        MeshFilter mf = GetComponent<MeshFilter>();
        if (mf.sharedMesh == null)
        {
            mf.sharedMesh = new Mesh();
        }
        Mesh mesh = mf.sharedMesh;
        mesh.Clear();
        if (path.Length < 2)
        {
            return;
        }
        int numSegments = path.Length - 1;
        if (forceCreate || tris == null || numSegments != oldNumSegments)
        {
            tris = TubeRenderer.TubeTriangles(path.Length, TubeSides);
            oldNumSegments = numSegments;
        }
        Vector3[] verts = new Vector3[path.Length * (TubeSides + 1)];
        for (int i = 0; i < path.Length; i++)
        {
            TubeRenderer.TubeRing(path, i, tubeWidth, TubeSides, verts);
        }
        mesh.vertices = verts;
        mesh.triangles = tris;
        mesh.RecalculateNormals();
        mesh.RecalculateBounds();
    }
}
