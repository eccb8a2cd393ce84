/*
 * Tests smaller start-up parts with the engine offline. It covers AssetManager registration and
 * bundle loading, the Singleton cache, RealTimeManager's unscaled delta and PreseedPrebakeData's
 * lighting pass. It also checks that RemoteSyncManager and SimpleBundleManager end idle without
 * network. Logs collects the text of every later log message for the tests that check what was
 * reported.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DataPartsTests
{
	static List<string> Logs()
	{
		var logs = new List<string>();
		Application.logMessageReceived += (text, stack, type) => logs.Add(text);
		return logs;
	}

	[Fact]
	public void AssetManagerRegistersTheStoredAssets()
	{
		World.Fresh();
		var logs = Logs();
		// Build entry 1 is set before the AssetManager is added, and the bundle URL expected below
		// carries ios.
		MasterObject._build = JsonManager.GetEntry<BuildSetting>(1);
		var manager = new GameObject("Assets").AddComponent<AssetManager>();
		Assert.Same(manager, AssetManager.Instance());
		Assert.Equal(1, new AssetManagerRef("Blank").Get<Texture2D>().height);
		Assert.Single(manager.FindObjectsOfType(typeof(BundleListWrapper)));
		manager.LoadBundleAsset("Extras", typeof(Texture2D));
		manager.LoadBundleAsset("Unknown", typeof(Texture2D));
		Engine.Step();
		// Offline, the Extras bundle fails with a log naming its URL; Unknown is in no bundle list
		// and is logged as such.
		Assert.Contains(logs, l => l.StartsWith("AssetManager: could not load bundle https://example.invalid/bundles/ios/extras.unity3d"));
		Assert.Contains("AssetManager: no bundle holds Unknown", logs);
		// Clear drops the registered assets, so the same ref then resolves to null.
		manager.Clear();
		Assert.Null(new AssetManagerRef("Blank").Get<Texture2D>());
	}

	[Fact]
	public void SingletonFindsOnceAndClears()
	{
		World.Fresh();
		Singleton<Camera>.ClearInstance();
		var cam = new GameObject("cam").AddComponent<Camera>();
		// instanceNoFind reads only the cache, which stays empty until instance has searched for
		// and stored the camera.
		Assert.Null(Singleton<Camera>.instanceNoFind);
		Assert.Same(cam, Singleton<Camera>.instance);
		Assert.Same(cam, Singleton<Camera>.instanceNoFind);
		Singleton<Camera>.ClearInstance();
		Assert.Null(Singleton<Camera>.instanceNoFind);
	}

	[Fact]
	public void RealDeltaTimeIgnoresTheTimeScale()
	{
		World.Fresh();
		var clock = new GameObject("clock").AddComponent<RealTimeManager>();
		// Frames run at time scale 0, yet realDeltaTime still holds one frame's 1/60 s.
		Time.timeScale = 0f;
		Engine.Run(3);
		Time.timeScale = 1f;
		float delta = clock.realDeltaTime;
		Assert.Equal(1f / 60f, delta, 5);
	}

	[Fact]
	public void PrebakeCyclesTheLightingAndPlacesEachPrefab()
	{
		World.Fresh();
		var prefab = new GameObject("Rail").transform;
		var bake = new GameObject("bake").AddComponent<PreseedPrebakeData>();
		bake.prebakeInfo = new List<PreseedPrebakeInfo> { new PreseedPrebakeInfo(prefab, prefab) };
		Engine.Step();
		// One step turns fog off for the bake. Five more steps set it back on with white ambient
		// light.
		Assert.False(RenderSettings.fog);
		Engine.Run(5);
		Assert.True(RenderSettings.fog);
		Assert.Equal(Color.white, RenderSettings.ambientLight);
		Assert.Equal(3, Object.FindObjectsOfType<Transform>().Length);
	}

	[Fact]
	public void SyncAndBundlesEndIdleOffline()
	{
		World.Fresh();
		var logs = Logs();
		var go = DataWorld.Scene(typeof(RemoteSyncManager), typeof(SimpleBundleManager));
		Engine.Run(3);
		var sync = go.GetComponent<RemoteSyncManager>();
		Assert.Equal(RemoteSyncManagerState.Idle, sync.state);
		// The offline WWW error appears in the sync log. LoadRemoteSyncIfAvailable then has
		// nothing new, so RemoteSyncCallback is not raised.
		Assert.Contains("RemoteSyncManager: no newer data (no network: the engine stand-in is offline)", logs);
		bool called = false;
		RemoteSyncManager.RemoteSyncCallback += () => called = true;
		sync.LoadRemoteSyncIfAvailable();
		Assert.False(called);

		int errors = 0;
		// The error callback is expected once after a single step, for the download that cannot
		// reach the network.
		go.GetComponent<SimpleBundleManager>().DownloadBundles(BundleDownloadType.All, () => errors++);
		Engine.Step();
		Assert.Equal(1, errors);
	}
}
