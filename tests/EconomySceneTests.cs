/*
 * Tests character building from model assets and the sequence run at scene start. The first test
 * registers models, each a "Hips" bone plus a skinned mesh, builds a character whose shirt is
 * rebound to the base skeleton, and spawns prefabs by asset reference. The second sets up cameras,
 * a preseed pool and a progression spawner, runs four frames, then checks camera depths, what got
 * spawned, enabled or disabled, and the exit flag set on quit. It sets MasterObject.initialized
 * for its duration and resets that flag and didExitApp in finally, so later tests see default
 * values.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// D6 character model and prefab spawning, D7 scene-start camera ordering and spawning.
public class EconomySceneTests
{
	// a model asset: a "Hips" bone and a skinned mesh bound to it
	static Transform Model(string name, Material material)
	{
		// The mesh sits on the model root, and its single bone is the model's own Hips. The model
		// is registered with AssetManager under its name, which is how AssetManagerRef finds it.
		Transform model = new GameObject(name).transform;
		Transform hips = new GameObject("Hips").transform;
		hips.parent = model;
		SkinnedMeshRenderer skin = model.gameObject.AddComponent<SkinnedMeshRenderer>();
		skin.bones = new[] { hips };
		skin.sharedMaterial = material;
		AssetManager.AddAsset(model);
		return model;
	}

	[Fact]
	public void CharacterBuiltOnBaseSkeletonSwapsMaterialsAndSpawnerSpawns()
	{
		World.Fresh();
		Material shirtMaterial = new Material(Shader.Find("Diffuse")) { name = "ShirtMaterial" };
		AssetManager.AddAsset(shirtMaterial);
		Model("Skater", new Material(Shader.Find("Diffuse")));
		// The shirt model has no material of its own; its material comes from the separate
		// ShirtMaterial asset.
		Model("Shirt", null);
		EquippableSkin shirt = new EquippableSkin { skin = new AssetManagerRef("Shirt"), material = new AssetManagerRef("ShirtMaterial") };

		CharacterBuilder builder = new GameObject("Builder").AddComponent<CharacterBuilder>();
		// After setup, child 0 is the Skater body and child 1 the shirt. The shirt's only bone is
		// now the body's Hips rather than its own.
		builder.SetupFromInventory(1, new AssetManagerRef("Skater"), new List<EquippableItem> { shirt }, true, false);
		SkinnedMeshRenderer shirtSkin = builder.transform.GetChild(1).GetComponent<SkinnedMeshRenderer>();
		Assert.Same(builder.transform.GetChild(0).GetChild(0), shirtSkin.bones[0]);
		// Materials start on the Outline shader, and SetMaterialsNormal swaps in the item's
		// material asset.
		Assert.Equal("Outline", shirtSkin.sharedMaterial.shader.name);
		builder.SetMaterialsNormal();
		Assert.Same(shirtMaterial, shirtSkin.sharedMaterial);

		PrefabSpawner spawner = new GameObject("Spawner").AddComponent<PrefabSpawner>();
		// The clones are placed under the spawner in list order, so the Skater clone is child 1.
		spawner.prefabs = new[] { new AssetManagerRef("Shirt"), new AssetManagerRef("Skater") };
		spawner.Spawn();
		Assert.Equal("Skater(Clone)", spawner.transform.GetChild(1).name);
	}

	[Fact]
	public void ScenesStartOrdersCamerasSpawnsAndEnablesItsObjects()
	{
		World.Fresh();
		// The flag is set before any scene object is made, and the finally block sets it back.
		MasterObject.initialized = true;
		try
		{
			Camera blur = new GameObject("Blur").AddComponent<Camera>();
			// The blur camera starts disabled at depth 5, and after the run it is enabled through
			// EffectManager's blurCameras.
			blur.depth = 5;
			blur.enabled = false;
			new GameObject("Effects").AddComponent<EffectManager>().blurCameras = new[] { blur };
			Camera main = new GameObject("Main Camera").AddComponent<Camera>();
			MasterObject master = main.gameObject.AddComponent<MasterObject>();
			Camera hud = new GameObject("HUD").AddComponent<Camera>();
			Camera over = new GameObject("Blur Overlay").AddComponent<Camera>();
			PreseedManager preseed = new GameObject("Preseed").AddComponent<PreseedManager>();
			preseed.preseedInfo = new List<PreseedInfo> { new PreseedInfo { prefab = new GameObject("Crate").transform, numberOfPreseeds = 2 } };
			GameObject sign = new GameObject("Sign");
			sign.SetActive(false);
			GameObject lowEnd = new GameObject("LowEnd");
			CustomProgressionSpawner spawner = new GameObject("Spawner").AddComponent<CustomProgressionSpawner>();
			spawner.enableTheseOnStart = new List<GameObject> { sign };
			spawner.lowEndOnlyElements = new[] { lowEnd };

			// After four frames the depths are overlay 1005, main -2 and HUD 2. The preseed
			// manager has two Crate copies, the Sign is active and the LowEnd object is turned
			// off.
			Engine.Run(4);
			Assert.Equal(1005, over.depth);
			Assert.Equal(-2, main.depth);
			Assert.Equal(2, hud.depth);
			Assert.True(blur.enabled);
			Assert.True(master.validResize);
			Assert.Equal(2, preseed.transform.childCount);
			Assert.True(sign.activeSelf);
			Assert.False(lowEnd.activeSelf);

			// Quitting sets the static GlobalDeviceInfo.didExitApp, which the finally block
			// resets.
			Engine.Quit();
			Assert.True(GlobalDeviceInfo.didExitApp);
		}
		finally
		{
			MasterObject.initialized = false;
			GlobalDeviceInfo.didExitApp = false;
		}
	}
}
