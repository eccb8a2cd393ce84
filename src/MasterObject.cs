using UnityEngine;

public class MasterObject : MonoBehaviour 
{
	private static SystemLanguage currentLanguage;
	public SystemLanguage debugLanguage;

	public static bool localized = false;
	
	public static BuildSetting _build;
	public static SynchedBuildData synchedBuild;

	public int frameRate = 60;

	public static bool initialized = false;

	public bool validResize = true;
	
	public static void SetLanguage(SystemLanguage language)
	{
	}

	// Use this for initialization
	private void Start()
	{
	}

	private void InitBuildSynched()
	{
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
