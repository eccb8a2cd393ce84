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
	public const float UI_WORLD_SCALE = 0.01f;
	public const float UI_FULL_DEPTH = 1000f;
	public const int MAX_NUM_CHARS = 1024;
	public const int MAX_NUM_LINES = 64;
	private const float DOUBLE_CLICK_TIME = 0.3f;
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
	}
	private void UpdateMouseElements()
	{
	}
	private void GetCurrentClickAndDragElements()
	{
	}
	public void CheckInput()
	{
	}
	public void CheckNothing(ref bool consumeMouse, ref bool consumeWheel)
	{
	}
	private void HandleMouseOver(bool mouseDown)
	{
	}
	private void HandleScrollWheel(ref bool consumeWheel)
	{
	}
	public void CheckClickable(ref bool consumeMouse, ref bool consumeWheel)
	{
	}
	public void CheckDraggable(ref bool consumeMouse, ref bool consumeWheel)
	{
	}
	private void Start()
	{
	}
	private void OnEnable()
	{
	}
	public void Update()
	{
	}
	private void HandleResolutionChanged()
	{
	}
	public static void SetUpUICamera(Camera cameraIn, float width, float height)
	{
	}
	private void UpdateCamera(float width, float height)
	{
	}
}
public class MUISystemOptions : ScriptableObject
{
	public const string RESOURCE_NAME = "MUISystemOptions";
	private static MUISystemOptions _instance;
	public int guiWidth;
	public int guiHeight;
	public float globalLineLeading;
	public AudioClip uiMouseOver;
	public AudioClip uiSelect;
	public bool grayButtonsOnDisable;
	public float pressAndHoldTime;
	public bool autoAddToScenes;
}
