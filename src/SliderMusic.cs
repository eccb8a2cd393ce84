using UnityEngine;

/// <summary>
/// This is the slider for MUSIC. It updates the AudioInterface (mInstance).mMusicPercent value
/// </summary>
public class SliderMusic : SliderBase {

	/// <summary>
	/// Gets the current value.
	/// </summary>
	/// <returns>The current value.</returns>
	public override float GetSliderValue() {
		return AudioInterface.mInstance.mMusicPercent;
	}

	/// <summary>
	/// Called when the slider is "released"
	/// </summary>
	/// <param name="val">Value.</param>
	public override void OnSliderUpdated(float val) {
		AudioInterface.mInstance.mMusicPercent = val;
		AudioInterface.mInstance.UpdateMusicVolume();
	}

}
