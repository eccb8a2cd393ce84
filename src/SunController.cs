/*
 * Moves the sun light's shadow strength from its value at Start toward forwardShadowStrength as
 * the camera's local -Z axis lines up with the sun's local up axis.
 */
using UnityEngine;

public class SunController : MonoBehaviour
{
	private float originalShadowStrength;

	public float forwardShadowStrength;


	private void Start ()
	{
		originalShadowStrength = this.light.shadowStrength;
	}

	internal void UpdateShadowStrength()
	{
		Vector3 cameraForward = Camera.main.transform.TransformVector(new Vector3(0f, 0f, -1f));
		Vector3 sunForward = this.transform.TransformVector(new Vector3(0f, 1f, 0f));
		// Only positive alignment counts, and it is cubed, so a dot of 0.5 gives 0.125.
		// TransformVector includes scale, so the dot is a cosine only at unit scale.
		float forwardAlignment = Mathf.Pow(Mathf.Max(0.0f, Vector3.Dot(cameraForward, sunForward)), 3.0f);
		
		float newShadowStrength = Mathf.Lerp(originalShadowStrength, forwardShadowStrength, forwardAlignment);
		
		this.light.shadowStrength = newShadowStrength;
	}
}
