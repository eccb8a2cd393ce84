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

    /// <summary>
    /// Sets the radius at the beginning and end of the line.
    ///
    /// Bugs: doesn't immediately update. You need to feed all the points in first and it will rebuild the line.
    /// </summary>
    /// <param name="start">Start.</param>
    /// <param name="end">End.</param>
    public void SetRadius(float start, float end)
    {
    }

    /// <summary>
    /// Sets the colors of the both ends of the tube.
    /// </summary>
    /// <param name="start">Start.</param>
    /// <param name="end">End.</param>
    public void SetColors(Color start, Color end)
    {
    }

    /// <summary>
    /// Useful for trail effects where you want the line to fade out gradually - make sure that the material of the line supports 
    /// vertex colors and fading.
    /// </summary>
    /// <param name="a">The alpha.</param>
    public void ScaleAlpha(float a)
    {
    }

    /// <summary>
    /// Careful - this clears the previously set points to a new blank Vector3 array of the previously set length.
    /// </summary>
    /// <param name="count">Count.</param>
    public void SetVertexCount(int count)
    {
    }

    /// <summary>
    /// Sets the radial segment count. If you don't call this beforehand, it defaults to 6.
    ///
    /// I think you can call this after you establish the line - it's a fairly expensive operation.
    /// </summary>
    /// <param name="count">Count.</param>
    public void SetRadialSegmentCount(int count)
    {
    }

    /// <summary>
    /// Useful for general transforms of the line. Careful when you're using world space for this. Moves the point in local space.
    /// </summary>
    /// <param name="index">Index.</param>
    /// <param name="position">Position.</param>
    public void SetPosition(int index, Vector3 position)
    {
    }

    /// <summary>
    /// Awake runs once on load, before any Start. LateUpdate runs every frame after all Update
    /// calls, so any points other scripts set in their Update are already in place when it runs.
    /// </summary>
    private void Awake()
    {
    }

    private void LateUpdate()
    {
    }

    /// <summary>
    /// Both of these are private, so outside code can reach them only through the public setters
    /// and Unity's hooks.
    /// </summary>
    private void ResizeBuffers()
    {
    }

    private void BuildMesh()
    {
    }
}
