using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Renders the scene's shadows; its child lights cast them onto the shadow receivers.
/// </summary>
public class ShadowRenderer : MonoBehaviour
{
	static ShadowRenderer instance;

	public List<Renderer> shadowReceivers = new List<Renderer>();
	public bool debugRenderCSMDebugQuad;

	public static ShadowRenderer Instance()
	{
		if (instance == null)
		{
			instance = (ShadowRenderer)FindObjectOfType(typeof(ShadowRenderer));
		}
		return instance;
	}
}
