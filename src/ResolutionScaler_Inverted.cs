using UnityEngine;

/// <summary>
/// Marks a camera that renders at an inversely scaled resolution (ProgressionSpawner keeps such cameras at the back).
/// </summary>
public class ResolutionScaler_Inverted : MonoBehaviour
{
}
