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
		
	}
	
	private void ManageFlare(Light lightIn, float intensity)
	{
		
	}
	
    private void Update()
	{
	
	}
}
