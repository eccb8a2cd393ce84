using System.Collections;
using UnityEngine;

/// <summary>
/// Moves the game between scenes and games: restarts the world, switches to changeToScene, leaves
/// to the garage and starts the next game of each kind.
/// </summary>
public class GameManager_FlowManager
{
	public static string changeToScene;
	public int gamesStarted;

	public IEnumerator RestartWorld()
	{
		gamesStarted++;
		yield return Application.LoadLevelAsync(Application.loadedLevelName);
	}

	public void SceneSwitcherStart()
	{
		Application.LoadLevel(changeToScene);
	}

	public void ExitGame()
	{
		changeToScene = SceneUtil.GetSceneAssetName(SceneUtil.SceneID.Garage);
		SceneSwitcherStart();
	}

	public void StartNextLadderGame()
	{
		StartNext(GameMode.EVENT, MapType.Ladder);
	}

	public void StartNextEvent()
	{
		StartNext(GameMode.EVENT, GameManager.mapType);
	}

	public void StartGrindEvent()
	{
		StartNext(GameMode.GRIND, GameManager.mapType);
	}

	public void StartNextMultiEvent()
	{
		StartNext(GameMode.TIMEATTACK, MapType.MultiEvent);
	}

	public void StartNextCashEvent()
	{
		StartNext(GameMode.CASH, GameManager.mapType);
	}

	// the next game is played on the current scene
	void StartNext(GameMode mode, MapType map)
	{
		GameManager.gameMode = mode;
		GameManager.mapType = map;
		gamesStarted++;
		changeToScene = Application.loadedLevelName;
		SceneSwitcherStart();
	}
}
