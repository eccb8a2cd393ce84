using System.Collections.Generic;
using UnityEngine;

public class InputEx : MonoBehaviour
{
	public const int MAX_TOUCHES = 5;
	
	private static List<string> overrideButtonsDown;
	private static List<string> overrideButtonsUp;
	private static List<string> overrideButtonsPressed;
	private static List<KeyCode> overrideKeysDown;
	private static List<KeyCode> overrideKeysUp;
	private static List<KeyCode> overrideKeysPressed;
	
	private static List<VirtualStick> sticks		= null;
	private static int lastUpdateFrame 				= 0;
	private static bool mouseConsumed 				= false;
	private static bool wheelConsumed 				= false;
	private static List<string> keysConsumed		= null;
	
	private static int activeTouch 					= -1;
	private static int firstTouch 					= -1;
	
	private static bool lastCursorLocked 			= false;
	
	public static bool shooterCam 					= false;
	private static bool freezeMousePos 				= false;
	private static bool camTargetLocked 			= false;
	
	public static float mouseSensitivity 			= 0;
	
	#region Internal Globals
	
	// is the mouse clicking on something currently?
	internal static bool clickedThisFrame = false;
	
	// if the browser is open
	internal static bool bBrowserFocused = false;
	
	#endregion

	#region Sensitivity
	
	public static float defaultSensitivity			= 2;

	#endregion	
	
	// Internal
	
	// Startup
	private void Start()
	{
		ClearInput();
	}
	
	private void Update()
	{
		UpdateInput();
	}
	
	// Releases all inputs back to their raw state
	public static void ClearInput()
	{
		overrideButtonsDown.Clear();
		overrideButtonsUp.Clear();
		overrideButtonsPressed.Clear();
		overrideKeysDown.Clear();
		overrideKeysUp.Clear();
		overrideKeysPressed.Clear();
		keysConsumed.Clear();
		mouseConsumed = false;
		wheelConsumed = false;
		activeTouch = -1;
		firstTouch = -1;
		clickedThisFrame = false;
	}
	
	// Called at the start of every frame to update the status of all inputs
	public static void UpdateInput()
	{
		if (lastUpdateFrame == Time.frameCount)
			return;
		lastUpdateFrame = Time.frameCount;
		
		mouseConsumed = false;
		wheelConsumed = false;
		keysConsumed.Clear();
		clickedThisFrame = false;
		
		// a down or up override lasts one frame; a button stays pressed until its up
		overrideButtonsDown.Clear();
		overrideButtonsUp.Clear();
		overrideKeysDown.Clear();
		overrideKeysUp.Clear();
		
		if (Input.touchCount == 0)
		{
			activeTouch = -1;
			firstTouch = -1;
		}
		else
		{
			if (firstTouch == -1)
				firstTouch = Input.GetTouch(0).fingerId;
			activeTouch = Input.GetTouch(Input.touchCount - 1).fingerId;
		}
		
		bool cursorLocked = shooterCam && !freezeMousePos && !bBrowserFocused;
		if (cursorLocked != lastCursorLocked)
		{
			Screen.lockCursor = cursorLocked;
			lastCursorLocked = cursorLocked;
		}
	}
	
	// Awake is called before Start, so this will set everything up first thing
	private void Awake() 
	{
		overrideButtonsDown = new List<string>();
		overrideButtonsUp = new List<string>();
		overrideButtonsPressed = new List<string>();
		overrideKeysDown = new List<KeyCode>();
		overrideKeysUp = new List<KeyCode>();
		overrideKeysPressed = new List<KeyCode>();
		keysConsumed = new List<string>();
		sticks = new List<VirtualStick>();
		SetSensitivity();
	}
	
	#region Public
	
	// Sensitivity
	// loads the saved sensitivity when none is set yet, else saves the one set
	public static void SetSensitivity()
	{
		if (mouseSensitivity == 0)
			mouseSensitivity = PlayerPrefs.GetFloat("MouseSensitivity", defaultSensitivity);
		else
			PlayerPrefs.SetFloat("MouseSensitivity", mouseSensitivity);
	}
	
	// Shooter Camera
	public static void SetShooterCam(bool set)
	{
		shooterCam = set;
	}
	
	// Cursor functions (mouse users only)
	public static void FreezeMousePosition(bool set)
	{
		freezeMousePos = set;
	}
	
	// Controller Functions
	public static void SetCamTargetLocked(bool set)
	{
		camTargetLocked = set;
	}
	
	// Mouse & Keyboard
	public static void ConsumeMouseButtons()
	{
		mouseConsumed = true;
	}
	
	public static void ConsumeMouseWheel()
	{
		wheelConsumed = true;
	}
	
	// locking the cursor moves it to the screen's centre
	public static void CenterMouse()
	{
		Screen.lockCursor = true;
		Screen.lockCursor = lastCursorLocked;
	}
	
	public static void ConsumeKey(KeyCode keyCode)
	{
		keysConsumed.Add(keyCode.ToString());
	}
	
	// Overrides
	public static void SendButtonDown(string button)
	{
		overrideButtonsDown.Add(button);
		overrideButtonsPressed.Add(button);
	}
	
	public static void SendButtonUp(string button)
	{
		overrideButtonsUp.Add(button);
		overrideButtonsPressed.Remove(button);
	}
	
	public static void SendKeyDown(KeyCode key)
	{
		overrideKeysDown.Add(key);
		overrideKeysPressed.Add(key);
	}
	
	public static void SendKeyUp(KeyCode key)
	{
		overrideKeysUp.Add(key);
		overrideKeysPressed.Remove(key);
	}
	
	// Virtual Sticks
	public static void ClearVirtualSticks() 
	{
		sticks.Clear();
	}
	
	// Virtual Buttons
	public static void ClearButton(string buttonName) 
	{
		overrideButtonsDown.Remove(buttonName);
		overrideButtonsUp.Remove(buttonName);
		overrideButtonsPressed.Remove(buttonName);
	}
	
	#endregion
}
