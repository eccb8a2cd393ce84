/*
 * On Awake, sets this renderer's own material instance to the configured render queue.
 */
using UnityEngine;

public class MaterialSorter : MonoBehaviour 
{
	public int renderQueue;
	private void Awake ()
	{
		renderer.material.renderQueue = renderQueue;
	}
}
