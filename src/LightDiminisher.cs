/*
 * Fades this light from the intensity it had at Start down to zero as the main camera moves from
 * startFadeDistance to endFadeDistance away.
 */
using UnityEngine;

public class LightDiminisher : MonoBehaviour {

	public float startFadeDistance = 0.0f;
	public float endFadeDistance = 40.0f;

	private float intensity;

	void Start () 
	{
		intensity = light.intensity;
	}

	void Update () 
	{
		float sqrDist = (Camera.main.transform.position - transform.position).sqrMagnitude;
		// Squared distances avoid a square root outside the fade band. With start 0 and end 40, a
		// distance of 10 gives lerp 0.25 and 75% of the intensity.
		if(sqrDist > endFadeDistance * endFadeDistance)
		{
			light.intensity = 0.0f;
		}
		else if(sqrDist > startFadeDistance * startFadeDistance)
		{
			float lerp = (Mathf.Sqrt(sqrDist) - startFadeDistance) / (endFadeDistance - startFadeDistance);
			light.intensity = Mathf.Lerp(intensity, 0.0f, lerp);
		}
		else
		{
			light.intensity = intensity;
		}
	}
}
