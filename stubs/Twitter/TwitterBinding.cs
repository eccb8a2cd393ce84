// Stand-in for the Twitter sign-in and posting plugin: no network. The login dialog signs the player in at once as
// username once init has been given a consumer key (else the login fails); a status update from a signed-in player is
// logged, kept in posts and answered through requestDidFinishEvent, otherwise it fails through requestDidFailEvent.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class TwitterBinding
	{
		public static string consumerKey;
		public static string consumerSecret;
		public static string username = "player";
		public static bool loggedIn;
		public static readonly List<string> posts = new List<string>();

		public static void init(string key, string secret)
		{
			consumerKey = key;
			consumerSecret = secret;
		}

		public static bool isLoggedIn()
		{
			return loggedIn;
		}

		public static void showLoginDialog()
		{
			loggedIn = !string.IsNullOrEmpty(consumerKey);
			if (loggedIn)
				TwitterManager.loginSucceededEvent?.Invoke(username);
			else
				TwitterManager.loginFailedEvent?.Invoke("no consumer key");
		}

		public static void postStatusUpdate(string status)
		{
			if (!loggedIn)
			{
				TwitterManager.requestDidFailEvent?.Invoke("not logged in");
				return;
			}
			Debug.Log("Twitter: posted " + status);
			posts.Add(status);
			TwitterManager.requestDidFinishEvent?.Invoke(status);
		}
	}

	public static class TwitterManager
	{
		public static Action<string> loginSucceededEvent;
		public static Action<string> loginFailedEvent;
		public static Action<object> requestDidFinishEvent;
		public static Action<string> requestDidFailEvent;
	}
}
