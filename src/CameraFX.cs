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

	// no bloom or fisheye effect is on the camera here, so their amounts are kept as they are set
	private const float FOV_EXTRA = 20.0f;		// degrees added at full FOV
	private float bloomAmount;
	private float fisheyeAmount;
	private float bloomScale = 1.0f;		// how big the current blink gets
	private bool isDoingSlowmo;
	private float defaultFOV = 60.0f;

	public void Reset()
	{
		isDoingBloom = isDoingBloomColor = isDoingCrazyBloom = isDoingSlowmo = false;
		bloomTimer = 0;
		bloomTime = BLOOM_TIME_BLINK;
		bloomAmount = fisheyeAmount = 0;
		camera.fieldOfView = defaultFOV;
	}

	public void Enable()
	{
		defaultFOV = camera.fieldOfView;
		enabled = true;
	}
	
	public void Disable()
	{
		Reset();
		enabled = false;
	}

	private void StartBlink(float scale, float time)
	{
		isDoingBloom = true;
		bloomTimer = 0;
		bloomScale = scale;
		bloomTime = isDoingCrazyBloom ? BLOOM_TIME_WARMUP : time;
	}

	/**
	 * bloom becomes max when we do warmup and
	 *
	 * bloom mins out lots time when we animate it - then we dono't lock it out
	 */
	public void ActivateWarmupBloom()
	{
		isDoingCrazyBloom = true;
		bloomTime = BLOOM_TIME_WARMUP;
		SetBloomPct(1.0f, true);
	}

	public void DeactivateWarmupBloom()
	{
		isDoingCrazyBloom = false;
		bloomTime = BLOOM_TIME_BLINK;
		SetBloomPct(0.0f, true);
	}


	/** standard bloom */
	public void DoStandardBloom()
	{
		StartBlink(0.5f, BLOOM_TIME_BLINK);
	}

	// tempted to just call these from animation keys rather than writing them here

	/** quick blurp looking at something good, e.g. cash */
	public void DoCashBloom()
	{
		StartBlink(0.5f, BLOOM_TIME_BLINK);
		isDoingBloomColor = true;
	}

	/** bigger, slower bloom for holds */
	public void DoHoldBloom()
	{
		StartBlink(1.0f, BLOOM_TIME_BLINK * 2);
	}

	/** bigger, slower bloom for bails */
	public void DoBailBloom()
	{
		StartBlink(1.0f, BLOOM_TIME_BLINK * 2);
	}

	public void StartSlowmo()
	{
		StartBlink(1.0f, BLOOM_TIME_WARMUP);
		isDoingSlowmo = true;
	}

	/// <summary>
	/// Unity calls this every frame while the component is enabled.
	/// </summary>
	private void Update()
	{
		if (!isDoingBloom)
			return;
		// rises to full at half the time, then falls back
		bloomTimer += Time.deltaTime;
		float pct = 1 - Mathf.Abs(2 * bloomTimer / bloomTime - 1);
		if (bloomTimer >= bloomTime)
		{
			pct = 0;
			isDoingBloom = isDoingBloomColor = false;
		}
		if (!isDoingCrazyBloom)
			SetBloomPct(pct * bloomScale, true);
		if (isDoingSlowmo)
		{
			SetFisheyePct(pct, true);
			SetFOVPct(pct, true);
			isDoingSlowmo = isDoingBloom;
		}
	}

	/** small bloom between combined + welldone */
	public void DoInterimBloom()
	{
		StartBlink(0.25f, BLOOM_TIME_BLINK);
	}

	public void SetBloomPct(float pct, bool lerpFromZero)
	{
		bloomAmount = Mathf.Lerp(lerpFromZero ? 0 : bloomAmount, 1, pct);
	}

	public void SetFisheyePct(float pct, bool lerpFromZero)
	{
		fisheyeAmount = Mathf.Lerp(lerpFromZero ? 0 : fisheyeAmount, 1, pct);
	}

	public void SetFOVPct(float pct, bool lerpFromZero)
	{
		camera.fieldOfView = Mathf.Lerp(lerpFromZero ? defaultFOV : camera.fieldOfView, defaultFOV + FOV_EXTRA, pct);
	}
}
