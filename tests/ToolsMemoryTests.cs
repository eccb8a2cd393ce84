/*
 * Exercises the memory diagnostics through the captured Unity log. The first test checks per-type
 * object counts with the change since the previous print, the naming of objects of a type, objects
 * new since a baseline, and a per-platform asset size dictionary read back from JSON under a
 * redirected Resources root. The second test runs the AllocationStats and AnimationPrinter
 * overlays and checks the text they draw. The asserts read log lines by index, so capture starts
 * after World.Fresh and before the calls being checked; other test classes reuse CaptureLog.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class ToolsMemoryTests
{
	// Collects each log line as "type: text".
	internal static List<string> CaptureLog()
	{
		var log = new List<string>();
		// The message type's name prefixes each entry, giving strings such as "Log: ..." or
		// "Warning: ..." that the asserts compare whole.
		Application.logMessageReceived += (text, stack, type) => log.Add(type + ": " + text);
		return log;
	}

	[Fact]
	public void MemoryChecksLogObjectCountsNamesNewObjectsAndThePlatformsAssetSizes()
	{
		World.Fresh();
		// Both the private baseline dictionary and the public baseline info are nulled, so no
		// baseline carries over from an earlier test through these statics.
		typeof(MemoryFuncs).GetField("baselineDict", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		MemoryFuncs.baseLineInfo = null;
		string root = Resources.root;
		// Resources loads are redirected into the fresh persistent data folder. The old root is
		// restored in finally, so later tests read the usual location.
		Resources.root = Path.Combine(Application.persistentDataPath, "Resources");
		try
		{
			// The asset-size dictionary that a build leaves in Resources, kept through its arrays.
			var sizes = ScriptableObject.CreateInstance<AssetSizeDictionary>();
			sizes.dictionary["Assets/Art/bricks.png"] = 64f;
			sizes.dictionary["Assets/Art/rock.fbx"] = 12f;
			// Finish fills stringArray and floatArray from the dictionary. Only those arrays and a
			// $type tag are written to the JSON, so the sizes come back through them when the
			// platform check loads the file.
			sizes.Finish();
			Directory.CreateDirectory(Path.Combine(Resources.root, "Data/MemCheck"));
			File.WriteAllText(Path.Combine(Resources.root, "Data/MemCheck/desktopAssetSizeDictionary.json"), JsonSerializer.Serialize(
				new Dictionary<string, object> { { "$type", "AssetSizeDictionary" }, { "stringArray", sizes.stringArray }, { "floatArray", sizes.floatArray } }));

			var bricks = new Texture2D(4, 4) { name = "bricks" };
			var rock = new Mesh { name = "rock" };
			List<string> log = CaptureLog();
			MemoryFuncs.PrintObjectMemoryStats();
			var sky = new Texture2D(2, 2) { name = "sky" };
			MemoryFuncs.PrintObjectMemoryStats();
			// log[0] is the first print and log[1] the second. There Texture2D shows 2 objects
			// (bricks and sky), +1 over the earlier print, and Mesh shows 1 with no change.
			Assert.Contains("\nTexture2D\t2\t+1", log[1]);
			Assert.Contains("\nMesh\t1\t0", log[1]);

			MemoryFuncs.NameObjectsOfType(typeof(Texture2D));
			Assert.Equal("Log: 2 Texture2D:\nbricks\nsky", log[2]);

			MemoryFuncs.DoMemoryOfType(typeof(Texture2D), true);
			var late = new Texture2D(8, 8) { name = "late" };
			// The true call records the baseline and the false call reports what appeared since.
			// Here that is only late, an 8 x 8 texture counted as 8 x 8 x 4 = 256 bytes.
			MemoryFuncs.DoMemoryOfType(typeof(Texture2D), false);
			Assert.Equal("Log: Texture2D new since baseline: 1 objects, 256 bytes\nlate\t256", log[3]);

			MemoryFuncs.MemoryCheckCurrentPlaform();
			// On WindowsPlayer the desktop dictionary is read. Each type then lists its loaded
			// objects matched to the stored sizes, so bricks gets 64 and rock gets 12.
			Assert.Equal("Log: Texture2D: 1 assets, size 64\nbricks\t64", log[4]);
			Assert.Equal("Log: Mesh: 1 assets, size 12\nrock\t12", log[5]);

			// Android has no dictionary path.
			Application.platform = RuntimePlatform.Android;
			MemoryFuncs.MemoryCheckCurrentPlaform();
			Assert.Equal("Warning: No asset size dictionary for this platform", log[^1]);
		}
		finally
		{
			Resources.root = root;
			// The platform is set back so later tests see WindowsPlayer again.
			Application.platform = RuntimePlatform.WindowsPlayer;
		}
	}

	[Fact]
	public void OverlaysDrawAllocationStatsAndAnimationStates()
	{
		World.Fresh();
		var go = new GameObject("overlay");
		// show turns the allocation overlay on; its figures are expected at drawn text index 1.
		go.AddComponent<AllocationStats>().show = true;
		var anim = go.AddComponent<Animation>();
		anim.AddClip(new AnimationClip { length = 2f }, "run");
		anim.AddClip(new AnimationClip { length = 1f }, "idle");
		anim.playAutomatically = false;
		go.AddComponent<AnimationPrinter>();
		// One step lets both components start before anything plays; playAutomatically is off, so
		// nothing plays yet.
		Engine.Step();
		anim.Play("run");
		Engine.Run(30);

		// Texts are kept in drawing order: index 1 holds the allocation figures, and 2 and 3 hold
		// one line per clip.
		Assert.Equal(4, GUI.drawnText.Count);
		Assert.StartsWith("Currently allocated\t", GUI.drawnText[1]);
		Assert.Contains("\nPeak allocated\t", GUI.drawnText[1]);
		// After 30 frames run is at 0.50 of its 2.00 length, a normalized 0.25, marked with > as
		// the playing clip. idle stays at weight 0 and time 0.
		Assert.Equal("> run weight 1.00 time 0.50/2.00 (0.25)", GUI.drawnText[2]);
		Assert.Equal("  idle weight 0.00 time 0.00/1.00 (0.00)", GUI.drawnText[3]);
	}
}
