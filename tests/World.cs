using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time, each in a fresh one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class World
{
	// Destroys every object, clears the clock, input, loaded data and prefs, and points saves at a new folder.
	public static void Fresh()
	{
		Engine.Reset();
		JsonManager.Clear();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
		PlayerPrefs.DeleteAll();
	}
}
