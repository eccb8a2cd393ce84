/// <summary>
/// Plain record that pairs a trick line name with a TrickLineDifficulty.
/// </summary>
public class LoadLevelData
{
	public string linename;
	public TrickLineDifficulty difficulty;
}
