/*
 * Covers social posting, interstitial ads, the video-ad button, local notifications, toasts and
 * the review prompt through recording bindings such as TwitterBinding, FacebookBinding,
 * ChartboostBinding and LocalNotifications. Fresh clears SocialManager's two private static
 * Twitter events by reflection. Each test adds its own handler and removes it again, so handlers
 * from earlier tests are not invoked. Flows that open dialogs are clicked through the ScreensKit
 * helpers.
 */
using System;
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

// F3 social posting, F4 ads, F5 notifications, F6 review prompt.
public class ServicesSocialTests
{
	// a fresh world with no screen left listening to SocialManager's static events
	static void Fresh()
	{
		World.Fresh();
		// Setting each delegate field to null drops every handler added to it.
		foreach (string e in new[] { "TwitterPostSuccessfulEvent", "TwitterPostFailedEvent" })
			typeof(SocialManager).GetField(e, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	[Fact]
	public void TwitterLogsInThenPostsAndFacebookPostsToTheWall()
	{
		Fresh();
		ScreensKit.Dialogs();
		MasterObject._build = new BuildSetting { twitterConsumerKey = "key", twitterConsumerSecret = "secret" };
		TwitterBinding.loggedIn = false;
		TwitterBinding.posts.Clear();
		int succeeded = 0;
		Action counter = () => succeeded++;
		SocialManager.TwitterPostSuccessfulEvent += counter;
		// With keys set and no login, one call logs in, posts, fires the success event once, and
		// sends a Social event holding the text.
		SocialManager.PostToTwitter("Landed a kickflip!");
		SocialManager.TwitterPostSuccessfulEvent -= counter;
		Assert.Equal(new[] { "Landed a kickflip!" }, TwitterBinding.posts);
		Assert.Equal(1, succeeded);
		Assert.Equal("Landed a kickflip!", LocalyticsSession.events.Last(e => e.Key == "Social").Value["TwitterPost"]);

		FacebookBinding.sessionValid = false;
		FacebookBinding.requests.Clear();
		// With no valid session, Facebook still ends in a single POST to me/feed carrying the
		// message.
		SocialManager.PostToMyWall("New record", "http://example.invalid", "Game", "http://example.invalid/p.png", "Play");
		var request = FacebookBinding.requests.Single();
		Assert.Equal("POST me/feed", request.Key);
		Assert.Equal("New record", request.Value["message"]);
	}

	[Fact]
	public void AFailedTwitterLoginOffersRetryAndCancel()
	{
		Fresh();
		DialogManager dialogs = ScreensKit.Dialogs();
		// An empty build has no consumer key, so login fails with that message and the UNABLE TO
		// TWEET dialog opens. Once a key is set, its OK retries and the post goes through.
		MasterObject._build = new BuildSetting();
		TwitterBinding.loggedIn = false;
		TwitterBinding.posts.Clear();
		string failure = null;
		Action<string> onFail = e => failure = e;
		SocialManager.TwitterPostFailedEvent += onFail;
		SocialManager.PostToTwitter("Hi");
		SocialManager.TwitterPostFailedEvent -= onFail;
		Assert.Equal("no consumer key", failure);
		Transform error = ScreensKit.Shown(dialogs);
		Assert.Equal("UNABLE TO TWEET", ScreensKit.Text(error, "title"));
		TwitterBinding.consumerKey = "key";
		ScreensKit.Click(error, "ok");	// retry: log in again, then post
		Assert.Equal(new[] { "Hi" }, TwitterBinding.posts);
	}

	[Fact]
	public void InterstitialShowsCallsBackAndCachesAgain()
	{
		World.Fresh();
		ChartboostBinding.shown.Clear();
		var ads = new GameObject("Ads").AddComponent<InterstitialManager>();
		// Caching at startup readies the Default location, so both calls show an ad and each
		// callback runs.
		ads.cacheInterstitialOnStartup = true;
		ads.Init();
		int calls = 0;
		ads.ShowInterstitial(() => calls++);
		ads.ShowInterstitial(() => calls++);
		Assert.Equal(new[] { "Default", "Default" }, ChartboostBinding.shown);
		Assert.Equal(2, calls);
	}

	[Fact]
	public void AnUncachedLocationCallsBackAtOnceWithoutAnAd()
	{
		World.Fresh();
		ChartboostBinding.shown.Clear();
		var ads = new GameObject("Ads").AddComponent<InterstitialManager>();
		ads.Init();
		int calls = 0;
		// Neither Default nor Shop is cached, so each call runs its callback at once with no ad;
		// caching Results does not help Shop.
		ads.ShowInterstitial(() => calls++);
		ads.CacheInterstitial("Results");
		ads.ShowInterstitial("Shop", () => calls++);
		Assert.Equal(2, calls);
		Assert.Empty(ChartboostBinding.shown);
	}

	[Fact]
	public void VideoAdButtonShowsOnceCampaignsAreAvailable()
	{
		World.Fresh();
		MasterObject._build = new BuildSetting { applifierId = "game" };
		int shown = ApplifierImpact.shown;
		new GameObject("Impact").AddComponent<ApplifierImpactTest>();
		// Unity measures mouse y from the bottom, so this click lands 30 pixels below the top at x
		// 50, and the press and release count as one showing.
		Input.mousePosition = new Vector3(50, Screen.height - 30, 0);
		Input.SetMouseButton(0, true);
		Engine.Step();
		Input.SetMouseButton(0, false);
		Engine.Step();
		Assert.Equal(shown + 1, ApplifierImpact.shown);
	}

	[Fact]
	public void NotificationsAreScheduledOnPauseAndClearedOnResume()
	{
		World.Fresh();
		var manager = new GameObject("Notifications").AddComponent<LocalNotificationManager>();
		manager.Init();
		// The creator runs when notifications are scheduled. 3600 seconds puts the fire date about
		// an hour ahead, which is why the range is 3590 to 3600.
		Action creator = () => manager.CreateNotification("Come back", "Your board is ready", 3600);
		LocalNotificationManager.NotificationCreators += creator;
		Engine.Pause(true);
		var pending = LocalNotifications.scheduled.Single();
		Assert.InRange((pending.fireDate - DateTime.Now).TotalSeconds, 3590, 3600);
		// Resuming clears the schedule and quitting schedules again, which is why the creator is
		// removed only after Quit.
		Engine.Pause(false);
		Assert.Empty(LocalNotifications.scheduled);
		Engine.Quit();
		LocalNotificationManager.NotificationCreators -= creator;
		Assert.Equal("Come back", LocalNotifications.scheduled.Single().title);
	}

	[Fact]
	public void ToastsShowForTheirTimeInTurn()
	{
		World.Fresh();
		var toasts = new GameObject("Toasts").AddComponent<NotificationManager>();
		var prefab = new GameObject("Notification");
		prefab.SetActive(false);
		ScreensKit.Add<BitmapTextRenderer>("message", prefab.transform).replacementKey = "message";
		toasts.additionalDialogPrefabs = new[] { prefab.transform };
		// With one second per toast at 60 frames a second, the first toast is showing after 50
		// frames, the second after 70, and none after 132.
		toasts.NotificationTime = 1f;
		NotificationManager.RequestNotification("First");
		NotificationManager.RequestNotification("Second");
		Func<string> shown = () => toasts.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => ScreensKit.Text(t, "message")).SingleOrDefault();
		Engine.Run(50);
		Assert.Equal("First", shown());
		Engine.Run(20);
		Assert.Equal("Second", shown());
		Engine.Run(62);
		Assert.Null(shown());
	}

	[Fact]
	public void ReviewYesOpensTheReviewPage()
	{
		World.Fresh();
		DialogManager dialogs = ScreensKit.Dialogs();
		MasterObject.synchedBuild = new SynchedBuildData { appleReviewURL = "https://example.invalid/review" };
		new GameObject("Review").AddComponent<ReviewManager>().Init();
		ReviewManager.AskForReview(48);
		Transform ask = ScreensKit.Shown(dialogs);
		Assert.Equal("Do you like this game?", ScreensKit.Text(ask, "title"));
		// OK opens the review URL taken from the synched build data.
		ScreensKit.Click(ask, "ok");
		Assert.Equal("https://example.invalid/review", Application.openedURLs.Last());
	}

	[Fact]
	public void ReviewIsAskedAtMostOncePerInterval()
	{
		World.Fresh();
		DialogManager dialogs = ScreensKit.Dialogs();
		new GameObject("Review").AddComponent<ReviewManager>().Init();
		ReviewManager.AskForReview(48);
		ScreensKit.Click(ScreensKit.Shown(dialogs), "cancel");
		Engine.Step();
		ReviewManager.AskForReview(48);
		Assert.Equal(0, ScreensKit.Count(dialogs));
		// The prompt time is stored as UTC ticks, so moving it 49 hours back passes the 48-hour
		// interval and lets the third ask open a dialog.
		PlayerPrefs.SetString("ReviewPromptTime", DateTime.UtcNow.AddHours(-49).Ticks.ToString());
		ReviewManager.AskForReview(48);
		Assert.Equal(1, ScreensKit.Count(dialogs));
	}
}
