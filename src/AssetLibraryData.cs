/// <summary>
/// The asset library's settings, one entry a quality level.
/// </summary>
[System.Serializable]
public class AssetLibraryData
{
	public AssetLibraryEntry[] entries;
}
