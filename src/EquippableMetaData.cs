/// <summary>
/// What the player's profile knows of one deck: its asset id (collection id * 10000 + number).
/// </summary>
public class EquippableMetaData
{
	public int assetId;

	public EquippableMetaData(int assetId)
	{
		this.assetId = assetId;
	}
}
