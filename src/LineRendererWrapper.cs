/*
 * Puts a Unity LineRenderer and a TubeRenderer behind one set of calls for width, colours, vertex
 * count, radial segments and positions. selectedRenderType is nullable and has no initializer, so
 * it stays null until a type is stored. Each property has a setter and no getter, so callers can
 * push values to the renderer but never read them back.
 */
using System;
using UnityEngine;


public class LineRendererWrapper : MonoBehaviour
{
	public enum LineRenderType
	{
		Flat,
		Tube,
	}
	
	private LineRenderType? selectedRenderType;
		
	private LineRenderer lineRenderer;		
	private TubeRenderer tubeRenderer;
		
	private bool IsTube
	{
		get { return selectedRenderType == LineRenderType.Tube; }
	}
	
	// The tube's shadows are its MeshRenderer's.
	private Renderer ActiveRenderer
	{
		get { return IsTube ? (Renderer)tubeRenderer.GetComponent<MeshRenderer>() : lineRenderer; }
	}
	
	public bool castShadows
	{
		set
		{
			ActiveRenderer.castShadows = value;
		}
	}
	
	public bool receiveShadows
	{
		set
		{
			ActiveRenderer.receiveShadows = value;
		}
	}
	
	public Material material
	{
		set
		{
			if (IsTube) tubeRenderer.material = value;
			else lineRenderer.material = value;
		}
	}
	
	public bool useWorldSpace
	{
		set
		{
			if (IsTube) tubeRenderer.useWorldSpace = value;
			else lineRenderer.useWorldSpace = value;
		}
	}	
			
	/// <summary>
	/// Takes the same LineRenderType that SwitchRendererType takes.
	/// </summary>
	public void Initialize(LineRenderType type)
	{
		SwitchRendererType(type);
	}
	
	/// <summary>
	/// Lets you change the type of LineRenderer being used.
	/// </summary>
	/// <param name="type">Type.</param>
	public void SwitchRendererType(LineRenderType type)
	{
		if (selectedRenderType == type)
			return;
		
		bool tube = type == LineRenderType.Tube;
		if (tube && tubeRenderer == null)
			tubeRenderer = GetComponent<TubeRenderer>();
		if (tube && tubeRenderer == null)
			tubeRenderer = gameObject.AddComponent<TubeRenderer>();
		if (!tube && lineRenderer == null)
			lineRenderer = GetComponent<LineRenderer>();
		if (!tube && lineRenderer == null)
			lineRenderer = gameObject.AddComponent<LineRenderer>();
		
		if (tubeRenderer != null)
		{
			tubeRenderer.enabled = tube;
			tubeRenderer.GetComponent<MeshRenderer>().enabled = tube;
		}
		if (lineRenderer != null)
			lineRenderer.enabled = !tube;
		selectedRenderType = type;
	}
	
	/// <summary>
	/// Sets the width of the line - it's pretty much the same as the radius for TubeRenderer lines.
	/// </summary>
	/// <param name="start">Start.</param>
	/// <param name="end">End.</param>
	public void SetWidth(float start, float end)
	{
		if (IsTube) tubeRenderer.SetRadius(start, end);
		else lineRenderer.SetWidth(start, end);
	}
	
	/// <summary>
	/// Sets the colors.
	/// </summary>
	/// <param name="start">Start.</param>
	/// <param name="end">End.</param>
	public void SetColors(Color start, Color end)
	{
		if (IsTube) tubeRenderer.SetColors(start, end);
		else lineRenderer.SetColors(start, end);
	}
	
	/// <summary>
	/// Scales the alpha of the set colors - for triggering simple line fades - it is not permanent; it requires the current colors to be set.
	/// </summary>
	/// <param name="a">The alpha.</param>
	/// <param name="start">Start.</param>
	/// <param name="end">End.</param>
	public void ScaleAlpha(float a, Color start, Color end)
	{
		if (IsTube)
		{
			tubeRenderer.SetColors(start, end);
			tubeRenderer.ScaleAlpha(a);
			return;
		}
		start.a *= a;
		end.a *= a;
		lineRenderer.SetColors(start, end);
	}		
	
	/// <summary>
	/// Careful - this clears the previously set points to a new blank Vector3 array of the set length
	/// </summary>
	/// <param name="count">Count.</param>
	public void SetVertexCount(int count)
	{
		if (IsTube) tubeRenderer.SetVertexCount(count);
		else lineRenderer.SetVertexCount(count);
	}
	
	/// <summary>
	/// Sets the radial segment count.
	/// 
	/// No point in using this for the LineRenderer, but it's here for parity.
	/// </summary>
	/// <param name="count">Count.</param>
	public void SetRadialSegmentCount(int count)
	{
		if (IsTube) tubeRenderer.SetRadialSegmentCount(count);
	}
	
	/// <summary>
	/// Sets the position of a point along the line and creates a new mesh on each call, so be sure to prepare all the points before calling.
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="position">Position.</param>
	public void SetPosition(int index, Vector3 position)
	{
		if (IsTube) tubeRenderer.SetPosition(index, position);
		else lineRenderer.SetPosition(index, position);
	}	
}
