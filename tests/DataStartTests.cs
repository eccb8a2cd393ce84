/*
 * Gives the save and start-up tests a new program run and a first scene. DataStartTests uses these
 * to check MasterObject's start-up chain, saved state carried across runs, the example program's
 * start and back key, and the shader level chosen for low-end phones.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public static class DataWorld
{
	// A new run of the program: a fresh world that reads the saved prefs back from the file.
	public static void Restart()
	{
		// The save folder path is kept so it can be restored after the engine and static caches
		// are reset.
		string saves = Application.persistentDataPath;
		Engine.Reset();
		JsonManager.Clear();
		MasterObject.initialized = false;
		TapCounter.ForgetProperties();
		Application.persistentDataPath = saves + "-elsewhere";
		// Touching PlayerPrefs while the path points elsewhere, then setting the path back, makes
		// the next prefs access read the saves file instead of keeping the old in-memory values.
		PlayerPrefs.HasKey("");
		Application.persistentDataPath = saves;
	}

	// The first scene's camera with the start-up and save parts, woken as a scene load does.
	public static GameObject Scene(params System.Type[] extra)
	{
		MasterObject.initialized = false;
		var camera = new GameObject("Main Camera");
		// Components are added while the camera is inactive and woken together by SetActive(true),
		// as a scene load wakes its objects.
		camera.SetActive(false);
		foreach (System.Type t in new[] { typeof(MasterObject), typeof(SaveDataInterface), typeof(TechDeckSystemIdentifier) })
			camera.AddComponent(t);
		foreach (System.Type t in extra)
			camera.AddComponent(t);
		camera.SetActive(true);
		return camera;
	}
}

public class DataStartTests
{
	[Fact]
	public void StartRunsTheChainAndTheNextRunLoadsTheSave()
	{
		World.Fresh();
		DayCounter days = DataWorld.Scene(typeof(DayCounter)).GetComponent<DayCounter>();
		Engine.Step();
		// One step runs the start chain: frame rate 60, the iOS build entry, the synched build
		// data, English, and shader LOD 1000.
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(BuildPlatform.IOS, MasterObject._build.platform);
		Assert.Equal("https://example.invalid/twitter", MasterObject.synchedBuild.twitterURL);
		Assert.Equal(SystemLanguage.English, MasterObject.language);
		Assert.Equal(1000, Shader.globalMaximumLOD);
		Assert.True(days.firstTime);
		// Quit saves, so the save count reads 1 after the first run and 2 after the second.
		Engine.Quit();
		Assert.Equal(1, PlayerPrefs.GetInt(SaveDataInterface.SAVECOUNT_IDENTIFIER));

		DataWorld.Restart();
		days = DataWorld.Scene(typeof(DayCounter)).GetComponent<DayCounter>();
		Engine.Step();
		// The second run loads the first run's visit: not the first time, the same day and so not
		// first today, and one consecutive day.
		Assert.False(days.firstTime);
		Assert.False(days.firstTimeToday);
		Assert.Equal(1, days.consecutiveDays);
		Engine.Quit();
		Assert.Equal(2, PlayerPrefs.GetInt(SaveDataInterface.SAVECOUNT_IDENTIFIER));
	}

	[Fact]
	public void ExampleStartsTheSceneFromItsBeginningAndTheBackKeyOffersExit()
	{
		World.Fresh();
		MasterObject.initialized = false;
		new GameObject("Effects").AddComponent<EffectManager>().blurCameras = new Camera[0];
		new GameObject("Spawner").AddComponent<ProgressionSpawner>();
		var exceptions = new List<string>();
		// Only exceptions are recorded, and the handler is removed in finally so it does not
		// outlive the test.
		Application.LogCallback keep = (text, stack, type) => { if (type == LogType.Exception) exceptions.Add(text); };
		Application.logMessageReceived += keep;
		try
		{
			Program.Main(new[] { "2" });
			Assert.Equal(-2, Camera.main.depth);
			// Escape is held as the back key; one step later the dialog manager must hold one
			// dialog whose title asks to exit.
			Input.SetKey(KeyCode.Escape, true);
			Engine.Step();
			Assert.Equal(1, DialogManager.instance.transform.childCount);
			// activeDialog is read by name through ScreensKit, and the title comes from the
			// dialog's replacement data.
			var title = (LocalizedStringEntry)((DialogData)ScreensKit.Get(DialogManager.instance, "activeDialog")).replacementData["title"];
			Assert.Equal("Exit the game?", title.text);
			Assert.Empty(exceptions);
		}
		finally
		{
			Application.logMessageReceived -= keep;
		}
	}

	[Fact]
	public void LowEndPhonesAndTheSavedOverrideSetTheShaderLevel()
	{
		World.Fresh();
		// A 480x320 iPhone counts as low end, giving shader LOD 200 and quality level 0. After
		// ToggleQualityLevel the next setup gives 1000.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Screen.width = 480;
		Screen.height = 320;
		var id = new GameObject("id").AddComponent<SystemIdentifier>();
		id.SetupShaderLOD();
		Assert.Equal(200, Shader.globalMaximumLOD);
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		SystemIdentifier.ToggleQualityLevel();
		id.SetupShaderLOD();
		Assert.Equal(1000, Shader.globalMaximumLOD);
		// Platform and screen size are set back for later tests.
		Application.platform = RuntimePlatform.WindowsPlayer;
		Screen.width = 1024;
		Screen.height = 768;
	}
}
