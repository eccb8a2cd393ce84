// Part of the engine stand-in (stands in for UnityEngine.GUI): the immediate-mode GUI's state. Nothing is drawn.
namespace UnityEngine
{
	public static class GUI
	{
		// Tint applied to what the GUI would draw.
		public static Color color { get; set; } = Color.white;
	}
}
