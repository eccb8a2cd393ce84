using UnityEngine;

/// <summary>
/// Used by the UI to represent a slider (put it on the thumb of the slider)
/// </summary>
/// 
public abstract class SliderBase : MonoBehaviour {

	/// <summary>
	/// The MUISlider prefab (child)
	/// </summary>
	MUISlider slider;

	/// <summary>
	/// The heading
	/// </summary>
	public string heading;

	public abstract float GetSliderValue();

	public abstract void OnSliderUpdated(float val);

	public virtual void Init() {
		slider.SetScrollValue(GetSliderValue(), false);
	}

	void Awake() {
		if (slider == null)
			slider = gameObject.GetComponentInChildren<MUISlider> ();
	}
	void OnEnable() {
		if (slider == null)
			slider = gameObject.GetComponentInChildren<MUISlider> ();

		slider.onElementUpdated -= SliderUpdated;
		slider.onElementUpdated += SliderUpdated;
		Init();
	}
	void SliderUpdated(MUIElement element) {
		OnSliderUpdated (slider.currentPercent);
	}

}
