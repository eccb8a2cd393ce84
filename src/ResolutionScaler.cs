using UnityEngine;

/// <summary>
/// Marks a camera that renders at a scaled resolution (ProgressionSpawner keeps such cameras at the back).
/// </summary>
public class ResolutionScaler : MonoBehaviour
{
}
