/// <summary>
/// Asset library settings: the shadow strength of the scene's lights.
/// </summary>
[System.Serializable]
public class AssetLibraryEntry
{
	public float lightShadowStrength;
}
