/*
 * Measures frames per second averaged over windows of at least half a second of real time, storing
 * the result in fps for subclasses such as SimpleFPSCounter.
 */
using UnityEngine;

public class QualityMonitor : MonoBehaviour
{
	private float updateInterval = 0.5f;
	private double lastInterval;
	private int frames;
	internal float fps;
	public virtual void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	public virtual void Update()
	{
		frames++;
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		if (realtimeSinceStartup > lastInterval + updateInterval)
		{
			// Example: 30 frames in 0.52 s give about 57.7 fps.
			fps = frames / (realtimeSinceStartup - (float)lastInterval);
			frames = 0;
			lastInterval = realtimeSinceStartup;
		}
	}
}
