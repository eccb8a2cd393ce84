/*
 * A plain data holder for one on-screen stick: its bounds, axis names and flags.
 */
using UnityEngine;

public class VirtualStick
{
	public Rect bounds;
	public string xAxis;
	public string yAxis;
	public bool stationary;
	public bool roundCorners;
	public bool active;
	
	public VirtualStick() {}
}
