// Part of the engine stand-in (stands in for UnityEngine.Screen and SleepTimeout): the display's size
// (1024x768 unless the host sets it), the sleep setting and the cursor lock.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		// Locking hides the cursor and holds it at the screen's centre; the stand-in keeps the flag.
		public static bool lockCursor { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
