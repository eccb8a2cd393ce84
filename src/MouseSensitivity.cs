/*
 * Maps the 0 to 1 slider value onto a sensitivity from 1 to 5 and back. For example, slider 0.5
 * gives 3.
 */
using UnityEngine;

public class MouseSensitivity : SliderBase
{
	private float maxSensitivity = 5;
	private float minSensitivity = 1;
	
	public override float GetSliderValue()
	{
		return Mathf.InverseLerp(minSensitivity, maxSensitivity, InputEx.mouseSensitivity);
	}
	
	public override void OnSliderUpdated(float val)
	{
		InputEx.mouseSensitivity = Mathf.Lerp(minSensitivity, maxSensitivity, val);
	}
}
