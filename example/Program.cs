// The start: a console program that does the host's part. It builds the objects that the game's first
// scene holds, runs the engine stand-in's frame loop, sends the application quit and exits. What the game
// logs goes to the console.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : 120;

		// The scene's objects are made inactive and woken together, as a scene load does.
		var camera = new GameObject("Main Camera");
		camera.SetActive(false);
		camera.tag = "MainCamera";
		foreach (Type t in new[] { typeof(Camera), typeof(AudioListener), typeof(TechDeckSystemIdentifier), typeof(MasterObject), typeof(SaveDataInterface),
			typeof(SimpleInventoryManager), typeof(EquipmentManager), typeof(ChallengeManager), typeof(DayCounter),
			typeof(AnalyticsManager), typeof(SocialManager), typeof(MusicManager), typeof(InterstitialManager),
			typeof(LocalNotificationManager), typeof(ReviewManager), typeof(SimpleBundleManager), typeof(AssetManager),
			typeof(RemoteSyncManager), typeof(PurchaseManager), typeof(DialogManager), typeof(NotificationManager) })
			camera.AddComponent(t);

		var ui = new GameObject("UI");
		ui.SetActive(false);
		foreach (Type t in new[] { typeof(GUIManager), typeof(MUISystem), typeof(MUISounds), typeof(AndroidBackButtonManager) })
			ui.AddComponent(t);

		var audio = new GameObject("Audio");
		audio.SetActive(false);
		audio.AddComponent<SoundEventManager>();

		var input = new GameObject("Input");
		input.SetActive(false);
		input.AddComponent<FocusHandler>();
		input.AddComponent<InputEx>();

		// The dialog prefabs are art, which is not written: each is a blank inactive object of its name, set
		// where the scene references it.
		foreach (string name in new[] { "Status", "ZeroButton", "OneButton", "TwoButton", "Loading", "Textfield" })
			typeof(DialogManager).GetField(name + "DialogPrefab").SetValue(camera.GetComponent<DialogManager>(), Placeholder(name));
		camera.GetComponent<NotificationManager>().additionalDialogPrefabs = new[] { Placeholder("Notification") };

		foreach (GameObject g in new[] { camera, ui, audio, input }) g.SetActive(true);
		Engine.Run(frames);
		Engine.Quit();
		Console.WriteLine("Ran " + Time.frameCount + " frames.");
	}

	static Transform Placeholder(string name)
	{
		var placeholder = new GameObject(name);
		placeholder.SetActive(false);
		return placeholder.transform;
	}
}
