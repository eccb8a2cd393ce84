using UnityEngine;

/// <summary>
/// Names the game's scenes and tells which one is loaded.
/// </summary>
public static class SceneUtil
{
	public enum SceneID
	{
		Garage
	}

	public static string GetSceneAssetName(SceneID id)
	{
		return id.ToString();
	}

	public static bool IsInGarage()
	{
		return Application.loadedLevelName == GetSceneAssetName(SceneID.Garage);
	}
}
