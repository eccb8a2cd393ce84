/*
 * Central UI input manager on the UI camera's object. Once per frame, Update raycasts from the
 * mouse into the HUD and HUD2 layers, sorts the hit MUIElements by z, and takes the first
 * clickable and the first draggable. It then runs a three-state machine: Nothing waits for a
 * press, HandleClickable tracks a held press through to a click, double click or drag, and
 * HandleDraggable waits for release. OnEnable registers the static instances, reads
 * MUISystemOptions and sets up the orthographic camera.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(MUISounds))]
public class MUISystem : MonoBehaviour
{
	private enum InputState
	{
		Nothing,
		HandleClickable,
		HandleDraggable
	}
	/// <summary>
	/// World units per UI pixel, so 100 UI pixels make one world unit. Text meshes, colliders and
	/// the camera size all use this factor.
	/// </summary>
	public const float UI_WORLD_SCALE = 0.01f;
	public const float UI_FULL_DEPTH = 1000f;
	public const int MAX_NUM_CHARS = 1024;
	public const int MAX_NUM_LINES = 64;
	private const float DOUBLE_CLICK_TIME = 0.3f;
	// Screen pixels the mouse must move, while pressed, before a press becomes a drag.
	internal const float DRAG_THRESHOLD = 5f;
	/// <summary>
	/// When set, sliders and slider buttons skip their edit-mode Update.
	/// </summary>
	public static bool simulateBuild = false;
	[RequireType(typeof(BuildSetting))]
	public ManagedEntryRef test;
	private LayerMask _HudMask;
	private LayerMask _Hud2Mask;
	private static MUISystem _instance;
	private Camera _camera;
	public int guiWidth;
	public int guiHeight;
	private int oldScreenWidth;
	private int oldScreenHeight;
	private int lastUpdateFrame;
	public float pressAndHoldTime;
	public bool grayButtonsOnDisable;
	private Camera lastMainCamera;
	private MUIElement clickElementCurrent;
	private MUIElement dragElementCurrent;
	private InputState inputState;
	private MUIElement mouseOverClick;
	private MUIElement lastClickElementCurrent;
	private float lastClickTime;
	private MUIElement activeClickable;
	private MUIElement activeDraggable;
	private float pressAndHoldTimer;
	private Vector3 mouseDownPosition;
	/// <summary>
	/// Elements under the mouse this frame, rebuilt each Update, with the lowest world z at index
	/// 0.
	/// </summary>
	private List<MUIElement> mouseElements;
	private static Comparison<MUIElement> mouseElementComparison;
	// The mouse in the UI camera's local space.
	internal Vector3 mousePosition;
	public static MUISystem instance
	{
		get
		{
			return _instance;
		}
		set
		{
			_instance = value;
		}
	}
	public void UpdateData()
	{
		MUISystemOptions options = MUISystemOptions.instance;
		guiWidth = options.guiWidth;
		guiHeight = options.guiHeight;
		pressAndHoldTime = options.pressAndHoldTime;
		grayButtonsOnDisable = options.grayButtonsOnDisable;
		// MUISounds.instance must already be set; OnEnable does that before calling this.
		MUISounds.instance.uiMouseOver = options.uiMouseOver;
		MUISounds.instance.uiSelect = options.uiSelect;
	}
	private void UpdateMouseElements()
	{
		mouseElements.Clear();
		// Only colliders on the HUD and HUD2 layers within UI_FULL_DEPTH count, and hits without a
		// MUIElement are dropped.
		foreach (RaycastHit hit in Physics.RaycastAll(_camera.ScreenPointToRay(Input.mousePosition), UI_FULL_DEPTH, _HudMask | _Hud2Mask))
		{
			MUIElement element = hit.collider.GetComponent<MUIElement>();
			if (element != null)
			{
				mouseElements.Add(element);
			}
		}
		mouseElements.Sort(mouseElementComparison);
	}
	private void GetCurrentClickAndDragElements()
	{
		// Each is the first element of its kind in z order, and one element may be both.
		clickElementCurrent = mouseElements.Find((MUIElement e) => (e.inputFlags & MUIElement.MUIInputFlags.Clickable) != 0);
		dragElementCurrent = mouseElements.Find((MUIElement e) => (e.inputFlags & MUIElement.MUIInputFlags.Draggable) != 0);
	}
	public void CheckInput()
	{
		bool consumeMouse = false;
		bool consumeWheel = false;
		switch (inputState)
		{
			case InputState.Nothing:
				CheckNothing(ref consumeMouse, ref consumeWheel);
				break;
			case InputState.HandleClickable:
				CheckClickable(ref consumeMouse, ref consumeWheel);
				break;
			case InputState.HandleDraggable:
				CheckDraggable(ref consumeMouse, ref consumeWheel);
				break;
		}
		// Mouse buttons are consumed through InputEx on a press over an element and on every frame
		// while a press is being handled. The wheel is consumed only when an element took it.
		if (consumeMouse)
		{
			InputEx.ConsumeMouseButtons();
		}
		if (consumeWheel)
		{
			InputEx.ConsumeMouseWheel();
		}
	}
	public void CheckNothing(ref bool consumeMouse, ref bool consumeWheel)
	{
		bool mouseDown = Input.GetMouseButtonDown(0);
		HandleMouseOver(mouseDown);
		// A press over nothing leaves the state alone. A clickable takes precedence, and the
		// draggable is then kept only for a possible drag.
		if (mouseDown && (clickElementCurrent != null || dragElementCurrent != null))
		{
			consumeMouse = true;
			activeClickable = clickElementCurrent;
			activeDraggable = dragElementCurrent;
			// Press position in screen pixels, used for the drag threshold.
			mouseDownPosition = Input.mousePosition;
			pressAndHoldTimer = 0f;
			if (activeClickable != null)
			{
				activeClickable.HandleMouseDown();
				inputState = InputState.HandleClickable;
			}
			else
			{
				activeDraggable.HandleDragBegin();
				inputState = InputState.HandleDraggable;
			}
		}
		HandleScrollWheel(ref consumeWheel);
	}
	private void HandleMouseOver(bool mouseDown)
	{
		// Leave and over events are sent only when the top clickable changes.
		if (mouseOverClick == clickElementCurrent)
		{
			return;
		}
		if (mouseOverClick != null)
		{
			mouseOverClick.HandleMouseLeave();
		}
		mouseOverClick = clickElementCurrent;
		if (mouseOverClick != null)
		{
			mouseOverClick.HandleMouseOver();
			// No hover sound plays on the frame of the press itself.
			if (!mouseDown)
			{
				PlaySound(mouseOverClick, mouseOverClick.onMouseOverSound, mouseOverClick.onMouseOverSoundEvent, MUISounds.instance.uiMouseOver);
			}
		}
	}
	private void HandleScrollWheel(ref bool consumeWheel)
	{
		float wheel = Input.GetAxis("Mouse ScrollWheel");
		// The wheel goes only to the top draggable element, and only while idle.
		if (wheel != 0f && dragElementCurrent != null)
		{
			dragElementCurrent.HandleScrollWheel(wheel);
			consumeWheel = true;
		}
	}
	public void CheckClickable(ref bool consumeMouse, ref bool consumeWheel)
	{
		consumeMouse = true;
		if (Input.GetMouseButton(0))
		{
			activeClickable.HandleMouseHold();
			MUIButton button = activeClickable as MUIButton;
			// A button's own time applies when it is 0 or more; a negative value defers to the
			// system default.
			float holdTime = (button != null && button.pressAndHoldTime >= 0f) ? button.pressAndHoldTime : pressAndHoldTime;
			pressAndHoldTimer += Time.unscaledDeltaTime;
			// Fires once, on the frame the timer crosses the hold time. Example: hold 0.5 with 0.2
			// s frames gives 0.2, 0.4, 0.6, and it fires at 0.6 since 0.4 was still within.
			if (pressAndHoldTimer > holdTime && pressAndHoldTimer - Time.unscaledDeltaTime <= holdTime)
			{
				activeClickable.HandlePressAndHold();
			}
			// Moving more than 5 screen pixels while a draggable was also under the press ends the
			// click without HandleClick and starts the drag.
			if (activeDraggable != null && (Input.mousePosition - mouseDownPosition).magnitude > DRAG_THRESHOLD)
			{
				activeClickable.HandleMouseUp();
				activeDraggable.HandleDragBegin();
				inputState = InputState.HandleDraggable;
			}
			return;
		}
		activeClickable.HandleMouseUp();
		// A release off the element gives mouse up but no click and no sound.
		if (clickElementCurrent == activeClickable)
		{
			PlaySound(activeClickable, activeClickable.onClickSound, activeClickable.onClickSoundEvent, MUISounds.instance.uiSelect);
			activeClickable.HandleClick();
			// Two clicks on the same element within 0.3 s real time make a double click. The
			// record is then cleared, so a third click starts a new pair.
			if (lastClickElementCurrent == activeClickable && Time.realtimeSinceStartup - lastClickTime <= DOUBLE_CLICK_TIME)
			{
				activeClickable.HandleDoubleClick();
				lastClickElementCurrent = null;
			}
			else
			{
				lastClickElementCurrent = activeClickable;
				lastClickTime = Time.realtimeSinceStartup;
			}
		}
		inputState = InputState.Nothing;
	}
	public void CheckDraggable(ref bool consumeMouse, ref bool consumeWheel)
	{
		consumeMouse = true;
		if (!Input.GetMouseButton(0))
		{
			activeDraggable.HandleDragEnd();
			inputState = InputState.Nothing;
		}
	}
	// The element's own sound or sound event, else the default one when its sound type asks for it.
	private static void PlaySound(MUIElement element, AudioClip clip, string soundEvent, AudioClip defaultClip)
	{
		// A clip takes precedence over an event name.
		if (clip != null)
		{
			MUISounds.instance.PlayUISound(clip);
		}
		else if (!string.IsNullOrEmpty(soundEvent))
		{
			MUISounds.instance.PlayUISoundEvent(soundEvent);
		}
		else if (element.soundType == MUISoundType.SoundTypeClickButton)
		{
			MUISounds.instance.PlayUISound(defaultClip);
		}
	}
	private void Start()
	{
	}
	private void OnEnable()
	{
		instance = this;
		MUISounds.instance = GetComponent<MUISounds>();
		_camera = GetComponent<Camera>();
		if (_camera == null)
		{
			_camera = gameObject.AddComponent<Camera>();
		}
		_HudMask = LayerMask.GetMask("HUD");
		_Hud2Mask = LayerMask.GetMask("HUD2");
		mouseElements = new List<MUIElement>();
		mouseElementComparison = (MUIElement a, MUIElement b) => a.transform.position.z.CompareTo(b.transform.position.z);
		UpdateData();
		UpdateCamera(guiWidth, guiHeight);
	}
	public void Update()
	{
		// Update is public and may be called more than once a frame, but input is handled once per
		// frame.
		if (lastUpdateFrame == Time.frameCount)
		{
			return;
		}
		lastUpdateFrame = Time.frameCount;
		HandleResolutionChanged();
		// The mouse is converted to the camera's local space, as MUISlider expects.
		mousePosition = transform.InverseTransformPoint(_camera.ScreenToWorldPoint(Input.mousePosition));
		UpdateMouseElements();
		GetCurrentClickAndDragElements();
		CheckInput();
	}
	private void HandleResolutionChanged()
	{
		// A changed screen size reapplies the camera setup and records the new size.
		if (Screen.width != oldScreenWidth || Screen.height != oldScreenHeight)
		{
			UpdateCamera(guiWidth, guiHeight);
		}
	}
	public static void SetUpUICamera(Camera cameraIn, float width, float height)
	{
		cameraIn.orthographic = true;
		// Half the GUI height in world units, so guiHeight UI pixels span the screen height at any
		// resolution. Example: guiHeight 768 gives orthographicSize 3.84.
		cameraIn.orthographicSize = height * UI_WORLD_SCALE / 2f;
		cameraIn.nearClipPlane = 0f;
		cameraIn.farClipPlane = UI_FULL_DEPTH;
		cameraIn.cullingMask = LayerMask.GetMask("HUD", "HUD2");
	}
	private void UpdateCamera(float width, float height)
	{
		oldScreenWidth = Screen.width;
		oldScreenHeight = Screen.height;
		SetUpUICamera(_camera, width, height);
	}
}
/// <summary>
/// Project-wide UI settings asset, loaded from Resources on first use and copied by
/// MUISystem.UpdateData.
/// </summary>
public class MUISystemOptions : ScriptableObject
{
	public const string RESOURCE_NAME = "MUISystemOptions";
	private static MUISystemOptions _instance;
	public static MUISystemOptions instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = Resources.Load<MUISystemOptions>(RESOURCE_NAME);
			}
			return _instance;
		}
	}
	public int guiWidth;
	public int guiHeight;
	public float globalLineLeading;
	public AudioClip uiMouseOver;
	public AudioClip uiSelect;
	public bool grayButtonsOnDisable;
	public float pressAndHoldTime;
	public bool autoAddToScenes;
}
