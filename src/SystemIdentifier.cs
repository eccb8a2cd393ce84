using UnityEngine;

public class SystemIdentifier : MonoBehaviour {

	private bool haveDeterminedPhoneGuess = false;
	private bool isPhoneBestGuess = false;
	protected static bool hasCheckedGraphicsOverride = false;
	protected static bool graphicsOverrideSet = false;
	protected static bool graphicsOverrideToHighEnd = false;

	public static void ToggleQualityLevel() {
	}

	protected static void CheckGraphicsOverride(){
	}

	public virtual void LogSystemInfo() {
	}

	public virtual void SetupShaderLOD() {
	}
}
