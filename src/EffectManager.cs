using UnityEngine;

/// <summary>
/// Holds the scene's screen-effect cameras.
/// </summary>
public class EffectManager : MonoBehaviour
{
	public static EffectManager EffectManagerInstance;

	/// <summary>
	/// The cameras that render the blur; scene cameras of the same name are drawn above them.
	/// </summary>
	public Camera[] blurCameras;

	void Awake()
	{
		EffectManagerInstance = this;
	}
}
