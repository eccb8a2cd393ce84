/*
 * Exposes bloom, fisheye and field-of-view controls for the camera on its object; RequireComponent
 * makes Unity add a Camera if one is missing. Bloom state is three flags plus a timer that counts
 * toward bloomTime, which starts at the blink length. The three Pct setters each take a fraction
 * and a flag for lerping from zero.
 */
using UnityEngine;


[RequireComponent(typeof(Camera))]
public class CameraFX : MonoBehaviour
{
	private const float BLOOM_TIME_BLINK = 0.3f;	// standard blink time
	private const float BLOOM_TIME_WARMUP = 1.25f;	// overriding time. gets set temporarily

	private bool isDoingBloom = false;
	private bool isDoingBloomColor = false;
	private bool isDoingCrazyBloom = false;		// full-bore bloom. nothing fancy here. just "holy shit" bloom to the face

	private float bloomTimer = 0;			// counting up to get around
	/// <summary>
	/// This starts at BLOOM_TIME_BLINK, 0.3 seconds; BLOOM_TIME_WARMUP, 1.25 seconds, is the other
	/// value declared for it.
	/// </summary>
	private float bloomTime = BLOOM_TIME_BLINK;		// time we settled on to count up to

	public void Reset()
	{
	}

	public void Enable()
	{
	}
	
	public void Disable()
	{
	}

	/**
	 * bloom becomes max when we do warmup and
	 *
	 * bloom mins out lots time when we animate it - then we dono't lock it out
	 */
	public void ActivateWarmupBloom()
	{
	}

	public void DeactivateWarmupBloom()
	{
	}


	/** standard bloom */
	public void DoStandardBloom()
	{
	}

	// tempted to just call these from animation keys rather than writing them here

	/** quick blurp looking at something good, e.g. cash */
	public void DoCashBloom()
	{
	}

	/** bigger, slower bloom for holds */
	public void DoHoldBloom()
	{
	}

	/** bigger, slower bloom for bails */
	public void DoBailBloom()
	{
	}

	public void StartSlowmo()
	{
		
	}

	/// <summary>
	/// Unity calls this every frame while the component is enabled.
	/// </summary>
	private void Update()
	{
	}

	/** small bloom between combined + welldone */
	public void DoInterimBloom()
	{
	}

	public void SetBloomPct(float pct, bool lerpFromZero)
	{
	}

	public void SetFisheyePct(float pct, bool lerpFromZero)
	{
	}

	public void SetFOVPct(float pct, bool lerpFromZero)
	{
	}
}
