/// <summary>
/// Pooling state shared by the scene spawners.
/// </summary>
public class PoolManager
{
	/// <summary>
	/// True when the scene starts from its beginning, so the spawners reset it (ProgressionSpawner.Start).
	/// </summary>
	public static bool startFromBeginning = true;
}
