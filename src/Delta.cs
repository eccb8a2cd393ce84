/*
 * The distance a touch moved in screen pixels since the previous frame, split into x and y.
 */
using UnityEngine;

public class Delta
{
	public float x;
	public float y;

	public Delta(Touch touch)
	{
		x = touch.deltaPosition.x;
		y = touch.deltaPosition.y;
	}
}
