/*
 * UI slider whose value, from 0 to 1, positions a child indicator along a horizontal or vertical
 * track. MUISystem starts and ends dragging through HandleDragBegin and HandleDragEnd. While
 * dragging, Update maps the mouse onto the track each frame, sets the value and calls the sliding
 * callback. Every frame it also resizes the collider and repositions the indicator, in edit mode
 * too unless MUISystem.simulateBuild is set.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(BoxCollider))]
public class MUISlider : MUIElement
{
	public GameObject Indicator;
	public float width;
	public float height;
	public MUIListDirection direction;
	private bool disabled;
	public BoxCollider boxCollider;
	private MUICallback slidingCallback;
	private MUICallback mouseWheelUpCallback;
	private MUICallback mouseWheelDownCallback;
	public float sliderOffset;
	internal bool dragging;
	/// <summary>
	/// 0 at the track start, 1 at its end.
	/// </summary>
	private float scrollValue;
	// Raised when the user lets go of the slider.
	public event MUICallback onElementUpdated;
	public float currentPercent
	{
		get
		{
			return scrollValue;
		}
	}
	public override void Start()
	{
		boxCollider = GetComponent<BoxCollider>();
		Update();
	}
	private void Update()
	{
		if (!Application.isPlaying && MUISystem.simulateBuild)
		{
			return;
		}
		UpdateIndicatorPosition();
		UpdateColliderSize();
		// An invisible slider ignores the mouse even while a drag is active.
		if (elementState != State.Invisible && dragging)
		{
			// The mouse position is in the UI camera's local space and is compared with this
			// slider's local position.
			Vector3 mousePosition = MUISystem.instance.mousePosition;
			switch (direction)
			{
				case MUIListDirection.Horizontal:
				{
					// The indicator's centre travels between the track ends, which lie half the
					// width less half the indicator from the centre. Example: width 2 and
					// indicator scale 0.4, at x 0 with no offset, give ends -0.8 and 0.8, and
					// mouse x 0.4 yields value 0.75.
					float halfTrack = (width - Indicator.transform.localScale.x) / 2f;
					float trackStart = transform.localPosition.x + sliderOffset - halfTrack;
					float trackEnd = transform.localPosition.x + sliderOffset + halfTrack;
					SetScrollValue(Mathf.Clamp01(Mathf.InverseLerp(trackStart, trackEnd, mousePosition.x)));
					break;
				}
				case MUIListDirection.Vertical:
				{
					float halfTrack = (height - Indicator.transform.localScale.y) / 2f;
					float trackStart = transform.localPosition.y + sliderOffset - halfTrack;
					float trackEnd = transform.localPosition.y + sliderOffset + halfTrack;
					SetScrollValue(Mathf.Clamp01(Mathf.InverseLerp(trackStart, trackEnd, mousePosition.y)));
					break;
				}
			}
		}
	}
	public void UpdateIndicatorPosition()
	{
		if (Indicator == null)
		{
			return;
		}
		switch (direction)
		{
			case MUIListDirection.Horizontal:
				// The indicator's scale is its size along the track, so it stays inside the width.
				// Value 0.75 in the example above puts it at local x 0.4.
				Indicator.transform.localPosition = new Vector3(Mathf.Lerp((-width + Indicator.transform.localScale.x) / 2f, (width - Indicator.transform.localScale.x) / 2f, scrollValue), 0f, 0f);
				break;
			case MUIListDirection.Vertical:
				Indicator.transform.localPosition = new Vector3(0f, Mathf.Lerp((-height + Indicator.transform.localScale.y) / 2f, (height - Indicator.transform.localScale.y) / 2f, scrollValue), 0f);
				break;
		}
	}
	public void ScrollScrollValue(bool right)
	{
		// Steps 5 percent, clamped, without calling the sliding callback.
		scrollValue = Mathf.Clamp(scrollValue + (right ? 0.05f : -0.05f), 0f, 1f);
		UpdateIndicatorPosition();
	}
	public void SetScrollValue(float ratio, bool doCallback = true)
	{
		// No clamping is done here; callers pass 0 to 1, as Update does.
		scrollValue = ratio;
		UpdateIndicatorPosition();
		if (doCallback && slidingCallback != null)
		{
			slidingCallback(this);
		}
	}
	public void UpdateColliderSize()
	{
		if (Indicator != null)
		{
			switch (direction)
			{
				case MUIListDirection.Horizontal:
					// The collider is twice the track length less the indicator size, centred, so
					// it reaches past the track ends.
					boxCollider.size = new Vector3(width * 2f - Indicator.transform.localScale.x, height, 0.01f);
					boxCollider.center = new Vector3(0f, 0f, 0f);
					break;
				case MUIListDirection.Vertical:
					boxCollider.size = new Vector3(width, height * 2f - Indicator.transform.localScale.y, 0.01f);
					boxCollider.center = new Vector3(0f, 0f, 0f);
					break;
			}
		}
	}
	public void SetDisabled(bool disabled)
	{
		this.disabled = disabled;
	}
	public override void HandleDragBegin()
	{
		// A disabled slider never starts dragging, though it still raises onElementUpdated when
		// the drag ends.
		dragging = !disabled;
	}
	public override void HandleDragEnd()
	{
		dragging = false;
		if (onElementUpdated != null)
		{
			onElementUpdated(this);
		}
	}
	public override void HandleScrollWheel(float amount)
	{
		// Positive wheel amounts go to the up callback; zero and negative amounts go to the down
		// one.
		MUICallback callback = amount > 0f ? mouseWheelUpCallback : mouseWheelDownCallback;
		if (callback != null)
		{
			callback(this);
		}
	}
	public void SetSlidingCallback(MUICallback callback)
	{
		slidingCallback = callback;
	}
	public void SetMouseWheelUpCallback(MUICallback callback)
	{
		mouseWheelUpCallback = callback;
	}
	public void SetMouseWheelDownCallback(MUICallback callback)
	{
		mouseWheelDownCallback = callback;
	}
}
