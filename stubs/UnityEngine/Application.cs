// Engine stand-in: Application (platform, language, frame rate, URLs, quitting, level loads, the log
// callback) and Debug, which writes to the console and hands each message to the log callback.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, ChineseSimplified, Hungarian
	}

	public enum NetworkReachability { NotReachable }

	public enum LogType { Error, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;

		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		public static bool isPlaying = true;
		public static bool isEditor { get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor; } }
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android; } }
		public static int targetFrameRate = -1;
		public static string persistentDataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "PersistentData");
		public static string loadedLevelName = "";
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested;

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}
		public static void Quit() { quitRequested = true; }

		// No scenes are loaded by the stand-in: a level load records the level's name and is done at once.
		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static AsyncOperation LoadLevelAsync(string name) { loadedLevelName = name; return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return new AsyncOperation(); }

		internal static void Log(string condition, string stackTrace, LogType type)
		{
			if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild = true;

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Log(text, "", type);
		}
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogWarning(object message) { Write(message, LogType.Warning); }
		public static void LogError(object message) { Write(message, LogType.Error); }
		public static void LogException(Exception e) { Write(e, LogType.Exception); }

		// Lines and rays are drawn by the editor's scene view only; the stand-in keeps the ends of those given
		// this frame (the frame loop clears them).
		public static readonly List<(Vector3 start, Vector3 end)> drawnLines = new List<(Vector3 start, Vector3 end)>();
		public static void DrawLine(Vector3 start, Vector3 end) { drawnLines.Add((start, end)); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { DrawLine(start, end); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { DrawLine(start, end); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { DrawLine(start, start + dir); }
	}
}
