// Stand-in for the Facebook sign-in plugin: no network. Login opens a session at once (sessionOpenedEvent); each
// graph request is logged and kept in requests as "METHOD path" with its parameters.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class FacebookBinding
	{
		public static bool sessionValid;
		public static readonly List<KeyValuePair<string, Dictionary<string, string>>> requests = new List<KeyValuePair<string, Dictionary<string, string>>>();

		public static bool isSessionValid()
		{
			return sessionValid;
		}

		public static void login()
		{
			sessionValid = true;
			if (FacebookManager.sessionOpenedEvent != null)
				FacebookManager.sessionOpenedEvent();
		}

		public static void graphRequest(string path, string method, Dictionary<string, string> parameters)
		{
			Debug.Log("Facebook: " + method + " " + path);
			requests.Add(new KeyValuePair<string, Dictionary<string, string>>(method + " " + path, new Dictionary<string, string>(parameters)));
		}
	}

	public static class FacebookManager
	{
		public static Action sessionOpenedEvent;
	}
}
