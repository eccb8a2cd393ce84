// Part of the engine stand-in (stands in for UnityEngine.QualitySettings): the quality levels by name and
// the current one. The names are Unity's default levels; a host may set its own.
namespace UnityEngine
{
	public static class QualitySettings
	{
		public static string[] names { get; set; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };

		private static int level = 3;

		public static int GetQualityLevel() { return level; }

		public static void SetQualityLevel(int index) { level = index; }
	}
}
