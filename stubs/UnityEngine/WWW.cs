// Part of the engine stand-in: WWW, the web request. The stand-in makes no network calls: every request
// is done at once and ends with an error and no data, and nothing throws. A coroutine that yields it
// goes on straight away. Each request's URL is kept in requestedURLs.
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
	public sealed class WWW : CustomYieldInstruction
	{
		const string OfflineError = "no network: the engine stand-in is offline";

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			requestedURLs.Add(url);
			error = OfflineError;
		}

		public static readonly List<string> requestedURLs = new List<string>();

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public string error { get; private set; }
		public string text { get { return ""; } }
		public AssetBundle assetBundle { get { return null; } }

		public override bool keepWaiting { get { return !isDone; } }

		// Form encoding, as the request URLs need: spaces become '+', other reserved characters %XX.
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
		public static string UnEscapeURL(string s) { return WebUtility.UrlDecode(s); }
	}
}
