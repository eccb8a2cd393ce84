/*
 * Chooses either the lowest or the highest quality level and sets a matching shader LOD. A saved
 * player override is used when there is one; otherwise the choice rests on a guess of whether the
 * device is a phone.
 */
using UnityEngine;

public class SystemIdentifier : MonoBehaviour {

	private bool haveDeterminedPhoneGuess = false;
	private bool isPhoneBestGuess = false;
	protected static bool hasCheckedGraphicsOverride = false;
	protected static bool graphicsOverrideSet = false;
	protected static bool graphicsOverrideToHighEnd = false;

	private const string GRAPHICS_OVERRIDE_KEY = "SystemIdentifier_graphicsOverride";

	public static void ToggleQualityLevel() {
		CheckGraphicsOverride();
		graphicsOverrideSet = true;
		// Any level below the highest switches to the highest, and the highest switches to 0; with
		// six levels, 2 becomes 5 and 5 becomes 0. The choice is stored as 2 for high and 1 for
		// low.
		graphicsOverrideToHighEnd = QualitySettings.GetQualityLevel() < QualitySettings.names.Length - 1;
		PlayerPrefs.SetInt(GRAPHICS_OVERRIDE_KEY, graphicsOverrideToHighEnd ? 2 : 1);
		QualitySettings.SetQualityLevel(graphicsOverrideToHighEnd ? QualitySettings.names.Length - 1 : 0);
	}

	protected static void CheckGraphicsOverride(){
		// The stored override is read once per run; ToggleQualityLevel updates the static flags
		// itself after that.
		if (hasCheckedGraphicsOverride) {
			return;
		}
		hasCheckedGraphicsOverride = true;
		int setting = PlayerPrefs.GetInt(GRAPHICS_OVERRIDE_KEY, 0);
		graphicsOverrideSet = setting != 0;
		graphicsOverrideToHighEnd = setting == 2;
	}

	public virtual void LogSystemInfo() {
		Debug.Log("System: " + Application.platform + ", screen " + Screen.width + "x" + Screen.height + ", quality " + QualitySettings.names[QualitySettings.GetQualityLevel()]);
	}

	public virtual void SetupShaderLOD() {
		CheckGraphicsOverride();
		if (!haveDeterminedPhoneGuess) {
			// A mobile platform whose longer screen side is under 1024 pixels counts as a phone,
			// so a 960x640 screen is treated as low end.
			isPhoneBestGuess = Application.isMobilePlatform && Mathf.Max(Screen.width, Screen.height) < 1024;
			haveDeterminedPhoneGuess = true;
		}
		bool highEnd = graphicsOverrideSet ? graphicsOverrideToHighEnd : !isPhoneBestGuess;
		QualitySettings.SetQualityLevel(highEnd ? QualitySettings.names.Length - 1 : 0);
		Shader.globalMaximumLOD = highEnd ? 1000 : 200;
		Debug.Log("SystemIdentifier: " + (highEnd ? "high" : "low") + " end, shader LOD " + Shader.globalMaximumLOD);
	}
}
