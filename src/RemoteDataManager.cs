using UnityEngine;

/// <summary>
/// Switches set remotely; the synced values are kept in PlayerPrefs under their names (1 = on).
/// </summary>
public static class RemoteDataManager
{
	public enum Bool
	{
		run_mode_energy_fill
	}

	public static bool GetBool(Bool key)
	{
		return PlayerPrefs.GetInt(key.ToString(), 0) != 0;
	}
}
