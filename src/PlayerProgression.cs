/// <summary>
/// The progression being played and what it has earned so far.
/// </summary>
public class PlayerProgression
{
	public ProgressionData data;
	public int cashEarned;
	public int goldEarned;
	public int xpEarned;

	public ProgressionData LoadData(ProgressionData progressionData)
	{
		data = progressionData;
		return data;
	}
}
