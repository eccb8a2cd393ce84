/*
 * Declares the shape of an easing function (start, distance, elapsed time, duration, giving a
 * value) and an enum naming easing curves; no easing math is in this class.
 */
using UnityEngine;

public class SplineUtility  {	
	public delegate float EaseDelegate(float start, float distance, float elapsedTime, float duration);

	public enum EaseType {
		Linear,
		EaseInQuad,
		EaseOutQuad,
		EaseInOutQuad,
		EaseInCubic,
		EaseOutCubic,
		EaseInOutCubic,
		EaseInQuart,
		EaseOutQuart,
		EaseInOutQuart,
		EaseInQuint,
		EaseOutQuint,
		EaseInOutQuint,
		EaseInSine,
		EaseOutSine,
		EaseInOutSine,
		EaseInExpo,
		EaseOutExpo,
		EaseInOutExpo,
		EaseInCirc,
		EaseOutCirc,
		EaseInOutCirc,
	}
}
