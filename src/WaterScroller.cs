/*
 * Scrolls the main and bump textures of this renderer's material each frame, each at its own
 * speed.
 */
using UnityEngine;

public class WaterScroller : MonoBehaviour 
{
	public float scrollU1 = 0.1f;
	public float scrollV1 = 0.1f;
	public float scrollU2 = 0.1f;
	public float scrollV2 = 0.1f;

	private void Update () 
	{
		float t = Time.time;
		// % 1 keeps each offset below 1 in size: speed 0.1 at time 12 s gives 1.2, stored as 0.2,
		// and negative speeds give values in (-1, 0].
		renderer.material.SetTextureOffset("_MainTex", new Vector2((scrollU1 * t) % 1.0f, (scrollV1 * t) % 1.0f));
		renderer.material.SetTextureOffset("_BumpMap", new Vector2((scrollU2 * t) % 1.0f, (scrollV2 * t) % 1.0f));
	}
}
