/// <summary>
/// Names a checkpoint type for string keys such as "key_retry_body_" + name.
/// </summary>
public static class CheckpointType
{
	public static string GetString(int checkpointType)
	{
		return checkpointType.ToString();
	}
}
