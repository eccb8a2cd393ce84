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
	}
	
	// Releases all inputs back to their raw state
	public static void ClearInput()
	{
	}
	
	// Called at the start of every frame to update the status of all inputs
	public static void UpdateInput()
	{
	}
	
	// Awake is called before Start, so this will set everything up first thing
	private void Awake() 
	{
	}
	
	#region Public
	
	// Sensitivity
	public static void SetSensitivity()
	{
	}
	
	// Shooter Camera
	public static void SetShooterCam(bool set)
	{
	}
	
	// Cursor functions (mouse users only)
	public static void FreezeMousePosition(bool set)
	{
	}
	
	// Controller Functions
	public static void SetCamTargetLocked(bool set)
	{
	}
	
	// Mouse & Keyboard
	public static void ConsumeMouseButtons()
	{
	}
	
	public static void ConsumeMouseWheel()
	{
	}
	
	public static void CenterMouse()
	{
	}
	
	public static void ConsumeKey(KeyCode keyCode)
	{
	}
	
	// Overrides
	public static void SendButtonDown(string button)
	{
	}
	
	public static void SendButtonUp(string button)
	{
	}
	
	public static void SendKeyDown(KeyCode key)
	{
	}
	
	public static void SendKeyUp(KeyCode key)
	{
	}
	
	// Virtual Sticks
	public static void ClearVirtualSticks() 
	{
	}
	
	// Virtual Buttons
	public static void ClearButton(string buttonName) 
	{
	}
	
	#endregion
}
