/// <summary>
/// What the player's profile knows of one deck: its asset id (the deck's entry id).
/// </summary>
public class EquippableMetaData
{
	public int assetId;

	public EquippableMetaData(int assetId)
	{
		this.assetId = assetId;
	}
}
