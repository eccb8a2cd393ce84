using UnityEngine;

/// <summary>
/// Cascaded shadow maps of the light it sits on; renderCSMDebugQuad shows the maps for debugging.
/// </summary>
public class CascadedShadows : MonoBehaviour
{
	public bool renderCSMDebugQuad;
}
