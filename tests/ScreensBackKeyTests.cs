/*
 * Presses Escape one frame at a time and checks the back-key order. With active back buttons, the
 * one with the highest priority is clicked. With none active, the pause callback is called. When
 * that callback returns false, an exit dialog opens, and its OK requests quit. A second test
 * checks that URLs open at once or only after the warning dialog, which on Android opens the
 * Android page.
 */
using UnityEngine;
using Xunit;
using static ScreensKit;

public class ScreensBackKeyTests
{
	/// <summary>
	/// Holds Escape for exactly one frame and then releases it, so each call is one press.
	/// </summary>
	static void Escape()
	{
		Input.SetKey(KeyCode.Escape, true);
		Engine.Step();
		Input.SetKey(KeyCode.Escape, false);
	}

	[Fact]
	public void BackKeyClicksTheTopButtonElseAsksPauseElseOffersExit()
	{
		World.Fresh();
		Application.quitRequested = false;
		var m = Dialogs();
		var manager = Add<AndroidBackButtonManager>("Back");
		string clicked = "";
		foreach (int priority in new[] { 0, 5, 2 })
		{
			var button = Add<MUIButton>("b" + priority);
			button.gameObject.AddComponent<AndroidBackButton>().priority = priority;
			button.SetClickCallback(e => clicked += e.name);
		}
		Escape();
		Assert.Equal("b5", clicked);

		// Hiding every back button leaves nothing to click, so the next press falls through to the
		// pause callback.
		foreach (var b in Object.FindObjectsOfType<AndroidBackButton>()) b.gameObject.SetActive(false);
		bool paused = false;
		manager.PauseCallback = () => paused = true;
		Escape();
		Assert.True(paused);
		Assert.Equal(0, Count(m));

		manager.PauseCallback = () => false;
		Escape();
		Escape();
		Assert.Equal(1, Count(m));
		Assert.Equal("Exit the game?", Text(Shown(m), "title"));
		Click(Shown(m), "ok");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void UrlOpensAtOnceOrBehindTheWarningAndOfflineUsesThePlatformUrl()
	{
		World.Fresh();
		var m = Dialogs();
		Application.openedURLs.Clear();
		URLOpener.OpenURL("http://a.example", false);
		Assert.Equal(new[] { "http://a.example" }, Application.openedURLs);

		Application.platform = RuntimePlatform.Android;
		URLOpener.OpenURL("http://b.example", true, "ios.html", "android.html");
		Application.platform = RuntimePlatform.WindowsPlayer;
		Assert.Single(Application.openedURLs);
		Assert.Equal("External Webpage", Text(Shown(m), "title"));
		Click(Shown(m), "ok");
		Assert.Equal("android.html", Application.openedURLs[1]);
	}
}
