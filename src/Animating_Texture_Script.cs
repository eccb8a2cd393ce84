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
		int tiles = (int)(uvAnimationTileX * uvAnimationTileY);
		int index = (int)(Time.time * framesPerSecond + startFrame) % tiles;
		if (reverse)
			index = tiles - 1 - index;
		int uIndex = index % (int)uvAnimationTileX;
		int vIndex = index / (int)uvAnimationTileX;
		renderer.material.SetTextureScale("_MainTex", new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY));
		renderer.material.SetTextureOffset("_MainTex", new Vector2(uIndex / uvAnimationTileX, 1.0f - 1.0f / uvAnimationTileY - vIndex / uvAnimationTileY));
	}
}
