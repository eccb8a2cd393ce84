/*
 * Settings for stepping a texture through a tile sheet, defaulting to a 5 by 5 grid at 30 frames
 * per second, starting at frame 0.
 */
using UnityEngine;


[AddComponentMenu("FX/Animating Texture")]
public class Animating_Texture_Script : MonoBehaviour
{
	public float uvAnimationTileX = 5.0f;
	public float uvAnimationTileY = 5.0f;

	public float framesPerSecond = 30.0f;
	public float startFrame = 0.0f;
	public bool reverse = false;

	private void Update()
	{
	}
}
