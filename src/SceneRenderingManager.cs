/*
 * Fades flare lights by their distance from the main camera. On the first Update it records each
 * scene light that has a flare, together with its starting intensity. After that, every frame sets
 * each light's intensity from its recorded value.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneRenderingManager : MonoBehaviour
{
	public float flareStartFadeDistance = 3000;
	public float flareEndFadeDistance = 3100;
	
	private List<Light> flareLights = new List<Light>();
	private List<float> flareIntensities = new List<float>();
	
	private bool isInitialized = false;
	
	private void Init()
	{
		foreach (Light l in FindObjectsOfType<Light>())
		{
			if (l.flare != null)
			{
				flareLights.Add(l);
				flareIntensities.Add(l.intensity);
			}
		}
		isInitialized = true;
	}
	
	// fades the light out between the two distances from the camera, as LightDiminisher does
	private void ManageFlare(Light lightIn, float intensity)
	{
		float dist = (Camera.main.transform.position - lightIn.transform.position).magnitude;
		// Lerp clamps its factor to 0..1, so with the defaults a light nearer than 3000 keeps full
		// intensity, one at 3050 gets half, and one past 3100 goes dark.
		lightIn.intensity = Mathf.Lerp(intensity, 0.0f, (dist - flareStartFadeDistance) / (flareEndFadeDistance - flareStartFadeDistance));
	}
	
    private void Update()
	{
		if (!isInitialized)
			Init();
		for (int i = 0; i < flareLights.Count; i++)
			ManageFlare(flareLights[i], flareIntensities[i]);
	}
}
