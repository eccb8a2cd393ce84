/*
 * Turns Unity touch input into GameInputFlags that are rebuilt on every DoUpdate call. It reports
 * a three-finger tap, a tap-move for a small move, and a tap or swipe when a single touch ends.
 * activeTouch carries across calls to link a touch's start to its later move and end. Reset clears
 * that tracking and the consumed flag.
 */
using UnityEngine;
using System;

public class GameInputManager : MonoBehaviour
{
	GameInputFlags gameInputFlags;
	
	bool activeTouch;
	bool consumedInput;
	
	public void Reset()
	{
		consumedInput = false;
		activeTouch = false;
	}
	
	public void DoUpdate()
	{
		UpdateTouches();
	}
	
	public void ConsumeInput()
	{
		consumedInput = true;
	}
	
	void UpdateTouches()
	{
		// Flags are cleared at the start of every call, so each one lasts for a single update
		// only.
		gameInputFlags = 0;
		
	    if( Input.touchCount == 3 )
	    {
	    	gameInputFlags |= GameInputFlags.ThreeFingerTap;
	    }
		
		// Anything other than exactly one touch, including the three-finger case above, drops the
		// tracked touch.
		if( Input.touchCount != 1 )
		{
			activeTouch = false;
			return;
		}
		
		Touch touch = Input.GetTouch( 0 );
		// Began only arms tracking; no flag is set on the frame a touch starts.
		if( touch.phase == TouchPhase.Began )
		{
			activeTouch = true;
			return;
		}
		else if( touch.phase == TouchPhase.Moved )
		{
			if( activeTouch )
		    {
		    	Delta delta = new Delta( touch );
		    	// TapMove is set only when both Delta components are under 10 in magnitude. A
		    	// Delta of x 12, y 3 therefore sets no flag.
		    	if( Math.Abs( delta.x ) < 10.0f && Math.Abs( delta.y ) < 10.0f )
		    	{
					gameInputFlags |= GameInputFlags.TapMove;
			    	return;
		    	}
		    }
		    
			return;
		}
		else if( touch.phase == TouchPhase.Ended )
		{
			if( activeTouch )
			{
		    	Delta delta = new Delta( touch );
		    	// On release, the same 10-unit test on both axes picks between the two flags. A
		    	// Delta of x 4, y 6 gives Tap, while x 30, y 2 gives Swipe.
		    	if( Math.Abs( delta.x ) < 10.0f && Math.Abs( delta.y ) < 10.0f )
		    	{
					gameInputFlags |= GameInputFlags.Tap;
		    	}
			    else
			    {
					gameInputFlags |= GameInputFlags.Swipe;
			    }
		    }
		   	
		   	activeTouch = false;
			return;
		}
		else if( touch.phase == TouchPhase.Canceled )
		{
			activeTouch = false;
			return;
		}
	}
}
