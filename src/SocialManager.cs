/*
 * Posts to Twitter and Facebook through the plugin bindings, keeping the pending message and post
 * parameters in static fields. A Twitter post either goes out at once or after a login dialog.
 * Login and post results come back through TwitterManager events, which show a retry-or-cancel
 * dialog on failure and raise the static success and failure events. A Facebook post goes out at
 * once when the session is valid, or after the session opens, through a handler that removes
 * itself.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class SocialManager : Saveable
{
	/// <summary>
	/// Static state links a post request to its later callbacks. A second PostToTwitter before
	/// those arrive replaces the message and the dialog choice.
	/// </summary>
	private static bool useTwitterSuccessDialog = false;
	private static bool showingStatus = false;
	private static string twitterMessage = "";
	private static Dictionary<string, string> facebookPostParams;
	private static string facebookPostPath;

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
		PostToTwitter(message, false);
	}
	
	public static void PostToTwitter(string message, bool useSuccessDialog)
	{
		// The message is stored so that login success or a retry can post it later.
		twitterMessage = message;
		useTwitterSuccessDialog = useSuccessDialog;
		// subscribed once, however many posts are made
		TwitterManager.loginSucceededEvent -= TwitterLoginSuccessful;
		TwitterManager.loginFailedEvent -= TwitterLoginFailed;
		TwitterManager.requestDidFinishEvent -= TwitterPostSuccessful;
		TwitterManager.requestDidFailEvent -= TwitterPostFailed;
		TwitterManager.loginSucceededEvent += TwitterLoginSuccessful;
		TwitterManager.loginFailedEvent += TwitterLoginFailed;
		TwitterManager.requestDidFinishEvent += TwitterPostSuccessful;
		TwitterManager.requestDidFailEvent += TwitterPostFailed;
		if (TwitterBinding.isLoggedIn())
		{
			TwitterPost();
		}
		else
		{
			// Needs MasterObject._build to be set, since the consumer key and secret are read from
			// it.
			TwitterBinding.init(MasterObject._build.twitterConsumerKey, MasterObject._build.twitterConsumerSecret);
			TwitterBinding.showLoginDialog();
		}
	}
	
	private static void TwitterPostConfirmed(MUIElement elem)
	{
		DialogManager.Close(elem);
		TwitterPost();
	}
	
	private static void TwitterPost()
	{
		showingStatus = true;
		TwitterBinding.postStatusUpdate(twitterMessage);
	}
	
	private static void TwitterPostAgain(MUIElement elem)
	{
		DialogManager.Close(elem);
		TwitterPost();
	}

	private static void TwitterLogInAgain(MUIElement elem)
	{
		DialogManager.Close(elem);
		TwitterBinding.showLoginDialog();
	}

	/// <summary>
	/// After a successful login, the message stored by PostToTwitter is posted.
	/// </summary>
	private static void TwitterLoginSuccessful(string username)
	{
		TwitterPost();
	}

	private static void TwitterLoginFailed(string error)
	{
		// The retry button shows the login dialog again.
		ShowTwitterError(error, TwitterLogInAgain);
	}
	
	private static void TwitterPostCanceled(MUIElement element)
	{
		// The cancel button only closes the error dialog; the failure event has already gone out.
		DialogManager.Close(element);
	}

	private static void TwitterPostComplete(bool didSucceed)
	{
		if (didSucceed)
		{
			TwitterPostSuccessful(null);
		}
		else
		{
			TwitterPostFailed("");
		}
	}

	private static void TwitterPostSuccessful(object response)
	{
		showingStatus = false;
		// The success dialog appears only when requested. The event and the analytics record
		// happen either way, and the analytics record carries the posted message.
		if (useTwitterSuccessDialog)
		{
			CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
			DialogManager.Open("OneButton", strings.TitleTwitterPostSuccessful.GetData<LocalizedStringEntry>(),
				strings.MessageTwitterPostSuccessful.GetData<LocalizedStringEntry>(), DialogManager.Close, null);
		}
		if (TwitterPostSuccessfulEvent != null)
		{
			TwitterPostSuccessfulEvent();
		}
		AnalyticsManager.SendSocialEvent(SocialEventType.Twitter, "Post", twitterMessage);
	}

	private static void TwitterPostFailed(string error)
	{
		showingStatus = false;
		// The retry button posts the same stored message again.
		ShowTwitterError(error, TwitterPostAgain);
	}

	// the error dialog: retry (login or post) or cancel; the failure event goes out at once
	private static void ShowTwitterError(string error, MUICallback retry)
	{
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		DialogManager.Open("TwoButton", strings.TitleTwitterError.GetData<LocalizedStringEntry>(),
			strings.MessageTwitterError.GetData<LocalizedStringEntry>().text + "\n" + error, retry, TwitterPostCanceled);
		if (TwitterPostFailedEvent != null)
		{
			TwitterPostFailedEvent(error);
		}
	}
	
	//---------------
	//
	// Facebook Callbacks
	//
	// ------
	private static void PostToFacebook()
	{
		// Removes itself first, so a later session opening does not post again. When it is called
		// directly, removing a handler that was never added does nothing.
		FacebookManager.sessionOpenedEvent -= PostToFacebook;
		FacebookBinding.graphRequest(facebookPostPath, "POST", facebookPostParams);
	}
	
	// Call this when trying to post to my wall
	public static void PostToMyWall(string description, string link, string linkName, 
		string linkToImage, string caption)
	{
		// "me" names the signed-in player in a graph path
		PostToFriendsWall(description, link, linkName, linkToImage, caption, "me");
	}
	
	// Call this when trying to post to friends wall
	// ID is facebook userID
	public static void PostToFriendsWall(string description, string link, string linkName,
		string linkToImage, string caption, string id)
	{
		// The parameters and path are replaced on each call. For example, id "me" gives the path
		// "me/feed".
		facebookPostParams = new Dictionary<string, string>();
		facebookPostParams["message"] = description;
		facebookPostParams["link"] = link;
		facebookPostParams["name"] = linkName;
		facebookPostParams["picture"] = linkToImage;
		facebookPostParams["caption"] = caption;
		facebookPostPath = id + "/feed";
		if (FacebookBinding.isSessionValid())
		{
			PostToFacebook();
		}
		else
		{
			// Subscribes before starting the login, so the session-opened event finds the handler.
			FacebookManager.sessionOpenedEvent += PostToFacebook;
			FacebookBinding.login();
		}
	}
}
