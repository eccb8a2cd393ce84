// Part of the engine stand-in (stands in for UnityEngine.Screen and SleepTimeout): the display's size
// (1024x768 unless the host sets it) and the sleep setting.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
