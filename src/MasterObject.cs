/*
 * Runs the game's start-up once per app session: frame rate, JSON data, build settings, language,
 * system info and save data, in that order. The static initialized flag is set only at the end, so
 * a MasterObject in a later scene skips all of it. Build settings come from GeneratedBuildData and
 * are held in static fields that other classes read. StartupBlur turns the effect manager's blur
 * cameras on.
 */
using UnityEngine;

public class MasterObject : MonoBehaviour 
{
	private static SystemLanguage currentLanguage;
	public static SystemLanguage language { get { return currentLanguage; } }
	public SystemLanguage debugLanguage;

	public static bool localized = false;
	
	public static BuildSetting _build;
	public static SynchedBuildData synchedBuild;

	public int frameRate = 60;

	public static bool initialized = false;

	public bool validResize = true;
	
	public static void SetLanguage(SystemLanguage language)
	{
		currentLanguage = language;
		localized = true;
	}

	// Use this for initialization
	private void Start()
	{
		// The flag is static, so it is shared by every MasterObject, not only this one.
		if (initialized)
		{
			return;
		}
		Application.targetFrameRate = frameRate;

		JsonManager.Load();
		Debug.Log("MasterObject: data loaded, " + JsonManager.RemoteSyncData.Count + " assets");

		if (GeneratedBuildData.instance != null && GeneratedBuildData.instance.build != null)
		{
			_build = GeneratedBuildData.instance.build.GetData<BuildSetting>();
		}
		// Reads _build.synchedBuild, so it must run after _build is set above; with no build it
		// leaves synchedBuild unset.
		InitBuildSynched();
		Debug.Log("MasterObject: build " + (_build == null ? "none" : _build.displayName + " (" + _build.platform + ")"));

		// The editor uses the language picked in the inspector; builds use the device language.
		SetLanguage(Application.isEditor ? debugLanguage : Application.systemLanguage);
		Debug.Log("MasterObject: language " + currentLanguage);

		SystemIdentifier systemIdentifier = (SystemIdentifier)FindObjectOfType(typeof(SystemIdentifier));
		if (systemIdentifier != null)
		{
			systemIdentifier.LogSystemInfo();
			systemIdentifier.SetupShaderLOD();
		}

		// Save data is loaded last, after the data and build settings it may depend on are in
		// place.
		SaveDataInterface.Initialize(gameObject, false);
		SaveDataInterface.Load();
		Debug.Log("MasterObject: save data loaded");

		initialized = true;
	}

	private void InitBuildSynched()
	{
		if (_build != null && _build.synchedBuild != null)
		{
			synchedBuild = _build.synchedBuild.GetData<SynchedBuildData>();
		}
	}

	// show the blur cameras over the start-up, then allow resizing again
	public void StartupBlur()
	{
		foreach (Camera blurCam in EffectManager.EffectManagerInstance.blurCameras)
		{
			blurCam.enabled = true;
		}
		validResize = true;
	}
}
