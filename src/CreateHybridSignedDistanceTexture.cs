/*
 * On Start, publishes each assigned texture as a global shader texture under its fixed property
 * name, so every shader reading that name sees it; unassigned textures are skipped.
 */
using UnityEngine;

public class CreateHybridSignedDistanceTexture : MonoBehaviour
{
	public Texture2D signedDistanceTexture;
	public Texture2D normalMippedTexture;
	internal Texture2D controlTex;

	private void Start()
	{
		if (this.signedDistanceTexture)
		{
			Shader.SetGlobalTexture("_SignedDistanceMap", this.signedDistanceTexture);
		}
		if (this.normalMippedTexture)
		{
			Shader.SetGlobalTexture("_NormalMippedTexture", this.normalMippedTexture);
		}
	}

	private void Update()
	{
	}
}
