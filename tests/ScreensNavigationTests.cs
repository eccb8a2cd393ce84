/*
 * Holds the ScreensKit helpers that the screen tests share, plus the GUIManager navigation tests.
 * The helpers build objects by name, hidden screens with empty low-end and high-end element lists,
 * dialog prefabs whose parts are found by child name, and a field reader that uses reflection.
 * RecordingScreen logs each OnScreenEnabled call as "+" or "-". The tests check initialization,
 * ChangeScreen with a back stack that BackButtonClicked and ExitScreen unwind in reverse, low-end
 * elements shown under low graphics, and the wait inside LoadScene.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;
using Xunit;
using static ScreensKit;

// Helpers for the screens tests.
static class ScreensKit
{
	public static T Add<T>(string name, Transform parent = null) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The object is made inactive before T is added, so the component does not wake until a screen
	/// change activates it. Both element lists share one empty array.
	/// </summary>
	public static T Hidden<T>(string name, Transform parent) where T : GUIScreenBase
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.parent = parent;
		T s = go.AddComponent<T>();
		s.lowEndOnlyElements = s.highEndOnlyElements = new GameObject[0];
		return s;
	}

	// a hidden screen whose object and component fields are children named after the fields
	public static T MakeScreen<T>(Transform parent) where T : GUIScreenBase
	{
		T s = Hidden<T>(typeof(T).Name, parent);
		// Only public fields are visited. Each GameObject or Component field gets a child of the
		// same name, so tests find a screen's parts with Transform.Find by field name.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType))
			{
				var go = new GameObject(f.Name);
				go.transform.parent = s.transform;
				// A GameObject field gets the child itself, and a component field gets a new
				// component of the field's exact type on that child.
				f.SetValue(s, f.FieldType == typeof(GameObject) ? go : (object)go.AddComponent(f.FieldType));
			}
		return s;
	}

	// a dialog prefab with "title" and "message" texts and "ok" and "cancel" buttons
	public static Transform Prefab(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		foreach (string k in new[] { "title", "message" }) Add<BitmapTextRenderer>(k, go.transform).replacementKey = k;
		foreach (string k in new[] { "ok", "cancel" }) Add<MUIButton>(k, go.transform).replacementKey = k;
		return go.transform;
	}

	public static DialogManager Dialogs()
	{
		var m = Add<DialogManager>("Dialogs");
		m.OneButtonDialogPrefab = Prefab("OneButton");
		m.TwoButtonDialogPrefab = Prefab("TwoButton");
		DialogManager.Initialize();
		return m;
	}

	// the dialog on show; queued dialogs wait hidden
	public static Transform Shown(DialogManager m)
	{
		foreach (Transform t in m.transform) if (t.gameObject.activeSelf) return t;
		return null;
	}
	public static int Count(DialogManager m) { return m.transform.childCount; }
	public static string Text(Transform dialog, string key) { return dialog.Find(key).GetComponent<BitmapTextRenderer>().text; }
	public static void Click(Transform dialog, string key) { dialog.Find(key).GetComponent<MUIButton>().SimulateClick(); }

	public static object Get(object o, string field)
	{
		System.Type t = o as System.Type ?? o.GetType();
		// A Type argument reads a static field with a null target; any other object reads the
		// field on that instance.
		return t.GetField(field, (BindingFlags)60).GetValue(o is System.Type ? null : o);
	}
}

public class RecordingScreen : GUIScreenBase
{
	public string told = "";
	public override void OnScreenEnabled(bool on) { told += on ? "+" : "-"; }
}

public class ScreensNavigationTests
{
	/// <summary>
	/// Builds a GUIManager with a collider child named arrow and three hidden screens. It then
	/// empties the back stack and sets the static initialized flag to false, so each test starts
	/// uninitialized.
	/// </summary>
	static GUIManager Manager(out RecordingScreen a, out RecordingScreen b, out RecordingScreen c)
	{
		var gm = Add<GUIManager>("UI");
		Add<BoxCollider>("arrow", gm.transform);
		a = Hidden<RecordingScreen>("A", gm.transform);
		b = Hidden<RecordingScreen>("B", gm.transform);
		c = Hidden<RecordingScreen>("C", gm.transform);
		gm.ClearBackStack();
		GUIManager.areScreensInitialized = false;
		return gm;
	}

	[Fact]
	public void StartSetsUpTheScreensAndBackReturnsToThePreviousScreen()
	{
		World.Fresh();
		var gm = Manager(out var a, out var b, out var c);
		gm.gameObject.AddComponent<GUIInitializer>();
		b.gameObject.AddComponent<BoxCollider>();
		// Six frames let GUIInitializer run. Afterwards A has been told once that it is off, while
		// B, which carries its own collider, was not told at all.
		Engine.Run(6);
		Assert.True(GUIManager.areScreensInitialized);
		Assert.Equal("-", a.told);
		Assert.Equal("", b.told);

		GUIManager.ChangeScreen(a);
		// These arguments keep the previous screen for the back button, which is what lets
		// BackButtonClicked return to A.
		GUIManager.ChangeScreen(b, true, false);
		c.gameObject.SetActive(true);
		Engine.Step();
		Assert.False(c.gameObject.activeSelf);
		Assert.False(a.gameObject.activeSelf);
		GUIManager.BackButtonClicked();
		Assert.True(a.gameObject.activeSelf);
		Assert.False(b.gameObject.activeSelf);
		// A's log reads: off at setup, on, off when B opens, then on again after back, giving
		// "-+-+".
		Assert.Equal("-+-+", a.told);

		var low = new GameObject("low");
		b.lowEndOnlyElements = new[] { low };
		// The low-graphics flag only needs to be set while ChangeScreen runs, and it is set back
		// right after.
		GlobalDeviceInfo.Instance().hasOptedForLowGraphics = true;
		GUIManager.ChangeScreen(b);
		GlobalDeviceInfo.Instance().hasOptedForLowGraphics = false;
		Assert.True(low.activeSelf);
	}

	[Fact]
	public void BackStackReturnsInReverseOrderAndExitScreenShowsTheTopScreen()
	{
		World.Fresh();
		Manager(out var a, out var b, out var c);
		GUIManager.ChangeScreen(a);
		GUIManager.ChangeScreen(b, true, false);
		GUIManager.ChangeScreen(c, true, false);
		GUIManager.BackButtonClicked();
		Assert.True(b.gameObject.activeSelf);
		GUIManager.BackButtonClicked();
		Assert.True(a.gameObject.activeSelf);

		GUIManager.ChangeScreen(b, true, false);
		GUIManager.ChangeScreen(c, true, false);
		GUIManager.ExitScreen();
		Assert.True(b.gameObject.activeSelf);
		Assert.False(c.gameObject.activeSelf);
		GUIManager.ExitScreen();	// nothing left to go back to
		Assert.False(b.gameObject.activeSelf);
	}

	[Fact]
	public void SceneLoadWaitsTwoSecondsFromItsOwnStart()
	{
		World.Fresh();
		var gm = Add<GUIManager>("UI");
		// Running 300 frames first moves the clock on, so the wait must be counted from
		// LoadScene's own start. At the 60 steps a second this implies, 120 to 122 steps is two
		// seconds.
		Engine.Run(300);
		var load = (IEnumerator)typeof(GUIManager).GetMethod("LoadScene", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(gm, new object[] { "InGameUI", true, -1 });
		int frames = 0;
		// Each MoveNext advances the coroutine by hand and each Step moves time by one frame; the
		// loop ends when the coroutine finishes.
		while (load.MoveNext()) { Engine.Step(); frames++; }
		Assert.InRange(frames, 120, 122);
	}
}
