// Part of the engine stand-in (stands in for UnityEngine.GUI and GUILayout): the immediate-mode GUI's state.
// Nothing is drawn; the texts given to draw are kept for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// Tint applied to what the GUI would draw.
		public static Color color { get; set; } = Color.white;

		// A button is clicked when the left mouse button comes up over it (GUI y runs down from the screen's top).
		public static bool Button(Rect position, string text)
		{
			Vector3 m = Input.mousePosition;
			float y = Screen.height - m.y;
			return Input.GetMouseButtonUp(0) && m.x >= position.x && m.x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}

		// The texts of the labels and boxes given this frame, in order (the frame loop clears it before OnGUI).
		public static readonly List<string> drawnText = new List<string>();
		public static void Label(Rect position, string text) { drawnText.Add(text); }
		public static void Box(Rect position, string text) { drawnText.Add(text); }
	}

	// The automatic-layout GUI: a label takes the next place, which the stand-in does not work out.
	public static class GUILayout
	{
		public static void Label(string text) { GUI.drawnText.Add(text); }
	}
}
