using System;
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class SocialManager : Saveable
{
	private static bool useTwitterSuccessDialog = false;
	private static bool showingStatus = false;
	private static string twitterMessage = "";
	private static Dictionary<string, string> facebookPostParams;

    // Public events that are fired when the player posts to twitter.
    public static event Action TwitterPostSuccessfulEvent;
    public static event Action<string> TwitterPostFailedEvent;

	//----------------
	//
	// Twitter Callbacks
	//
	//-----------------
	public static void PostToTwitter(string message)
	{
	}
	
	public static void PostToTwitter(string message, bool useSuccessDialog)
	{
	}
	
	private static void TwitterPostConfirmed(MUIElement elem)
	{
	}
	
	private static void TwitterPost()
	{
	}
	
	private static void TwitterPostAgain(MUIElement elem)
	{
	}

	private static void TwitterLogInAgain(MUIElement elem)
	{
	}

	private static void TwitterLoginSuccessful(string username)
	{
	}

	private static void TwitterLoginFailed(string error)
	{
	}
	
	private static void TwitterPostCanceled(MUIElement element)
	{
	}

	private static void TwitterPostComplete(bool didSucceed)
	{
	}

	private static void TwitterPostSuccessful(object response)
	{
	}

	private static void TwitterPostFailed(string error)
	{
	}
	
	//---------------
	//
	// Facebook Callbacks
	//
	// ------
	private static void PostToFacebook()
	{
	}
	
	// Call this when trying to post to my wall
	public static void PostToMyWall(string description, string link, string linkName, 
		string linkToImage, string caption)
	{
	}
	
	// Call this when trying to post to friends wall
	// ID is facebook userID
	public static void PostToFriendsWall(string description, string link, string linkName,
		string linkToImage, string caption, string id)
	{
	}
}
