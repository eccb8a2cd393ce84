// Engine stand-in: Input. The host or a test sets the mouse, keys, touches, axes and typed text through
// the Set* members; what is pressed or released in a frame reads as down or up until that frame ends.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Tab = 9, Escape = 27, Space = 32, Delete = 127, RightArrow = 275, LeftArrow = 276, Home = 278, End = 279,
		RightShift = 303, LeftShift = 304, Mouse0 = 323
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touchList = new Touch[0];

		public static Vector3 mousePosition { get; set; }
		public static string inputString { get; set; } = "";

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}
		public static void SetMouseButton(int button, bool pressed) { SetKey(KeyCode.Mouse0 + button, pressed); }
		public static void SetTouches(params Touch[] touches) { touchList = touches; }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			inputString = "";
		}
		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			axes.Clear();
			touchList = new Touch[0];
			mousePosition = Vector3.zero;
		}
	}
}
