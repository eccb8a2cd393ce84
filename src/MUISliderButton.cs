/*
 * Handle button of a MUISlider. Start finds the parent slider through muichild.muiparent and sets
 * the press-and-hold time to 0. Update tints the second frame grey while the slider is being
 * dragged, or while that frame is enabled and current is set. It skips its own press tracking
 * during a drag.
 */
using UnityEngine;

[RequireComponent(typeof(MUISpriteBounds))]
[RequireComponent(typeof(MUIImage))]
public class MUISliderButton : MUISimpleButton
{
	private MUISlider _parentSlider;
	private bool wasDragging;
	private int dragOffDelay;
	public override void Start()
	{
		_parentSlider = muichild.muiparent as MUISlider;
		base.Start();
		SetPressAndHoldTime(0f);
	}
	public virtual void Update()
	{
		if (!Application.isPlaying && MUISystem.simulateBuild)
		{
			return;
		}
		if (elementState == State.Invisible)
		{
			return;
		}
		wasDragging = _parentSlider.dragging;
		if (frame[1] != null && (wasDragging || (frame[1].enabled && current)))
		{
			frame[1].material.color = new Color(0.5f, 0.5f, 0.5f);
			if (Input.GetMouseButton(0) || dragOffDelay > 0)
			{
				frame[1].material.color = Color.gray;
			}
		}
		if (wasDragging)
		{
			return;
		}
		// A release starts a two-frame delay, which counts down only on frames where game time
		// advances.
		if (wasDown && !_down)
		{
			dragOffDelay = 2;
		}
		wasDown = _down;
		if (dragOffDelay > 0)
		{
			dragOffDelay -= Time.deltaTime > 0f ? 1 : 0;
		}
		if (Application.isPlaying && state == State.Disabled)
		{
			_down = false;
		}
	}
}
