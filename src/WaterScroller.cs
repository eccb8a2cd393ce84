using UnityEngine;

public class WaterScroller : MonoBehaviour 
{
	public float scrollU1 = 0.1f;
	public float scrollV1 = 0.1f;
	public float scrollU2 = 0.1f;
	public float scrollV2 = 0.1f;

	private void Update () 
	{
	}
}
