// Part of the engine stand-in (stands in for UnityEngine.RenderSettings): the scene's lighting settings, kept as values.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
		public static bool fog { get; set; }
	}
}
