using UnityEngine;

/// <summary>
/// This is the slider for Sound Effects (SFX). It updates the AudioInterface (mInstance).mSoundPercent
/// </summary>
public class SliderSFX : SliderBase {

	/// <summary>
	/// Gets the current value.
	/// </summary>
	/// <returns>The current value.</returns>
	public override float GetSliderValue() {
		return AudioInterface.mInstance.mSoundPercent;
	}

	/// <summary>
	/// Called when the slider is "released"
	/// </summary>
	/// <param name="val">Value.</param>
	public override void OnSliderUpdated(float val) {
		AudioInterface.mInstance.mSoundPercent = val;
		AudioInterface.mInstance.UpdateSFXVolume();
	}

}
