/// <summary>
/// The player of the current game: the kind of checkpoint reached (see CheckpointType).
/// </summary>
public class GameManager_Player
{
	public int checkpointType;
}
