/*
 * Builds a tube mesh along a list of points, radialSegments faces around (6 by default), with a
 * radius running from startRadius to endRadius. The mesh goes into its own MeshFilter and
 * MeshRenderer, cached in mf and mr. needsRebuild and materialsNeedUpdate are flags for deferred
 * work, and tris caches triangle indices. Materials, segment count and radii are private but
 * marked SerializeField, so they appear in the inspector and are saved with the scene while
 * staying hidden from other code. The material and Materials properties are write-only.
 */
using System;
using UnityEngine;


[AddComponentMenu("FX/TubeRenderer")]
public class TubeRenderer : MonoBehaviour
{
    /// <summary>
    /// Updates the first material that's rendering one of the faces.
    /// </summary>
    /// <value>The material.</value>
    public Material material
    {
        set
        {
            if (materials == null || materials.Length == 0)
            {
                materials = new Material[1];
            }
            materials[0] = value;
            materialsNeedUpdate = true;
        }
    }

    /// <summary>
    /// Sets a collection of materials used to render the tube - unused materials will be rendered as a smooth tube.
    /// </summary>
    /// <value>The materials.</value>
    public Material[] Materials
    {
        set
        {
            materials = value;
            materialsNeedUpdate = true;
        }
    }

    [SerializeField]
    private Material[] materials;

    [SerializeField]
    private int radialSegments = 6;                 // number of segments per length of tube

    /// <summary>
    /// Both radii default to 0.075, the same as LineEffect's default line widths.
    /// </summary>
    [SerializeField]
    private float startRadius = 0.075f;

    [SerializeField]
    private float endRadius = 0.075f;


    public bool useWorldSpace;
    public bool flipUV;

    private bool lastUseWorldSpace;
    private bool needsRebuild;
    private bool materialsNeedUpdate;

    private MeshRenderer mr;
    private MeshFilter mf;
    private int[] tris;

    private Vector3[] points = new Vector3[0];
    private Color startColor = Color.white;
    private Color endColor = Color.white;
    private float alphaScale = 1.0f;
    private Mesh mesh;
    private Vector3[] vertices;
    private Vector2[] uvs;
    private Color[] colors;

    /// <summary>
    /// Sets the radius at the beginning and end of the line.
    ///
    /// Bugs: doesn't immediately update. You need to feed all the points in first and it will rebuild the line.
    /// </summary>
    /// <param name="start">Start.</param>
    /// <param name="end">End.</param>
    public void SetRadius(float start, float end)
    {
        startRadius = start;
        endRadius = end;
        needsRebuild = true;
    }

    /// <summary>
    /// Sets the colors of the both ends of the tube.
    /// </summary>
    /// <param name="start">Start.</param>
    /// <param name="end">End.</param>
    public void SetColors(Color start, Color end)
    {
        startColor = start;
        endColor = end;
        alphaScale = 1.0f;
        needsRebuild = true;
    }

    /// <summary>
    /// Useful for trail effects where you want the line to fade out gradually - make sure that the material of the line supports 
    /// vertex colors and fading.
    /// </summary>
    /// <param name="a">The alpha.</param>
    public void ScaleAlpha(float a)
    {
        alphaScale = a;
        needsRebuild = true;
    }

    /// <summary>
    /// Careful - this clears the previously set points to a new blank Vector3 array of the previously set length.
    /// </summary>
    /// <param name="count">Count.</param>
    public void SetVertexCount(int count)
    {
        points = new Vector3[count];
        needsRebuild = true;
    }

    /// <summary>
    /// Sets the radial segment count. If you don't call this beforehand, it defaults to 6.
    ///
    /// I think you can call this after you establish the line - it's a fairly expensive operation.
    /// </summary>
    /// <param name="count">Count.</param>
    public void SetRadialSegmentCount(int count)
    {
        radialSegments = Mathf.Max(3, count);
        tris = null;
        needsRebuild = true;
    }

    /// <summary>
    /// Useful for general transforms of the line. Careful when you're using world space for this. Moves the point in local space.
    /// </summary>
    /// <param name="index">Index.</param>
    /// <param name="position">Position.</param>
    public void SetPosition(int index, Vector3 position)
    {
        points[index] = position;
        needsRebuild = true;
    }

    /// <summary>
    /// Awake runs once on load, before any Start. LateUpdate runs every frame after all Update
    /// calls, so any points other scripts set in their Update are already in place when it runs.
    /// </summary>
    private void Awake()
    {
        mf = GetComponent<MeshFilter>();
        if (mf == null)
        {
            mf = gameObject.AddComponent<MeshFilter>();
        }
        mr = GetComponent<MeshRenderer>();
        if (mr == null)
        {
            mr = gameObject.AddComponent<MeshRenderer>();
        }
        mesh = new Mesh();
        mf.sharedMesh = mesh;
    }

    private void LateUpdate()
    {
        if (materialsNeedUpdate)
        {
            mr.sharedMaterials = materials;
            materialsNeedUpdate = false;
        }
        if (needsRebuild || useWorldSpace != lastUseWorldSpace)
        {
            lastUseWorldSpace = useWorldSpace;
            needsRebuild = false;
            BuildMesh();
        }
    }

    /// <summary>
    /// Both of these are private, so outside code can reach them only through the public setters
    /// and Unity's hooks.
    /// </summary>
    private void ResizeBuffers()
    {
        int ring = radialSegments + 1;
        int count = points.Length * ring;
        if (vertices == null || vertices.Length != count)
        {
            vertices = new Vector3[count];
            uvs = new Vector2[count];
            colors = new Color[count];
            tris = null;
        }
        if (tris == null)
        {
            tris = TubeTriangles(points.Length, radialSegments);
        }
    }

    /// <summary>
    /// Two triangles per face between neighbouring rings of segments + 1 vertices, wound to face outward.
    /// </summary>
    internal static int[] TubeTriangles(int rings, int segments)
    {
        int[] t = new int[(rings - 1) * segments * 6];
        int n = 0;
        for (int i = 0; i < rings - 1; i++)
        {
            for (int j = 0; j < segments; j++)
            {
                int a = i * (segments + 1) + j;
                int c = a + segments + 1;
                t[n++] = a;
                t[n++] = a + 1;
                t[n++] = c;
                t[n++] = a + 1;
                t[n++] = c + 1;
                t[n++] = c;
            }
        }
        return t;
    }

    /// <summary>
    /// Puts the ring around line[i], perpendicular to the line there, into verts from i * (segments + 1);
    /// its last vertex repeats the first, so the UVs can wrap.
    /// </summary>
    internal static void TubeRing(Vector3[] line, int i, float radius, int segments, Vector3[] verts)
    {
        Vector3 tangent = (line[Mathf.Min(i + 1, line.Length - 1)] - line[Mathf.Max(i - 1, 0)]).normalized;
        Vector3 side = Vector3.Cross(tangent, Vector3.up);
        if (side.sqrMagnitude < 1e-8f)
        {
            side = Vector3.Cross(tangent, Vector3.right);
        }
        side = side.normalized;
        Vector3 up = Vector3.Cross(tangent, side);
        for (int j = 0; j <= segments; j++)
        {
            float angle = 2 * Mathf.PI * j / segments;
            verts[i * (segments + 1) + j] = line[i] + (side * Mathf.Cos(angle) + up * Mathf.Sin(angle)) * radius;
        }
    }

    private void BuildMesh()
    {
        mesh.Clear();
        if (points.Length < 2)
        {
            return;
        }
        ResizeBuffers();

        Vector3[] local = new Vector3[points.Length];
        float[] along = new float[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            local[i] = useWorldSpace ? transform.InverseTransformPoint(points[i]) : points[i];
            along[i] = i == 0 ? 0 : along[i - 1] + (local[i] - local[i - 1]).magnitude;
        }
        float length = along[points.Length - 1];

        int ring = radialSegments + 1;
        for (int i = 0; i < points.Length; i++)
        {
            float f = length > 0 ? along[i] / length : (float)i / (points.Length - 1);
            TubeRing(local, i, Mathf.Lerp(startRadius, endRadius, f), radialSegments, vertices);
            Color color = Color.Lerp(startColor, endColor, f);
            color.a *= alphaScale;
            for (int j = 0; j < ring; j++)
            {
                int v = i * ring + j;
                uvs[v] = flipUV ? new Vector2(f, (float)j / radialSegments) : new Vector2((float)j / radialSegments, f);
                colors[v] = color;
            }
        }
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.colors = colors;
        mesh.triangles = tris;
        mesh.RecalculateNormals();
        mesh.RecalculateBounds();
    }
}
