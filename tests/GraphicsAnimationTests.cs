/*
 * Tests loading animation sets onto a legacy Animation component, a speed override, the banner
 * that plays a clip when enabled, and the mirror data that pairs left and right bones. Components
 * with settings are added while their object is inactive and then activated, so the enable
 * handlers already see those settings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GraphicsAnimationTests
{
	static AnimationClip Clip(string name, float length)
	{
		return new AnimationClip { name = name, length = length };
	}

	[Fact]
	public void AnimationSetsLoadSpeedsApplyAndTheEnableClipPlaysOnce()
	{
		World.Fresh();
		var set = ScriptableObject.CreateInstance<AnimationSetWithData>();
		set.AddClip(Clip("Run", 1));
		set.AddClip(Clip("Idle", 1));
		set.animData[1].looping = true;
		var go = new GameObject("bunny", typeof(Animation));
		go.SetActive(false);
		// A null among the sets still lets both clips load.
		go.AddComponent<AnimationSetManager>().animationSets = new List<AnimationSet> { set, null };
		go.AddComponent<SetAnimationSpeed>().animSpeed = 2;
		go.SetActive(true);
		Animation anim = go.GetComponent<Animation>();
		Assert.Equal(2, anim.GetClipCount());
		Assert.Equal(WrapMode.Loop, anim["Run"].wrapMode);
		// The speed of 2 is on every state only after a step.
		Engine.Step();
		Assert.All(anim.Cast<AnimationState>(), s => Assert.Equal(2f, s.speed));

		var banner = new GameObject("banner", typeof(Animation));
		banner.SetActive(false);
		banner.AddComponent<GUIAnimateOnEnable>().clip = Clip("Wave", 0.5f);
		banner.SetActive(true);
		Assert.True(banner.GetComponent<Animation>().IsPlaying("Wave"));
		// After 32 frames the 0.5 second Wave clip has left the banner's scale at zero. Disabling
		// the object also turns its Animation component off.
		Engine.Run(32);
		Assert.Equal(Vector3.zero, banner.transform.localScale);
		banner.SetActive(false);
		Assert.False(banner.GetComponent<Animation>().enabled);
	}

	static GameObject Skeleton()
	{
		var root = new GameObject("Char");
		var hips = new GameObject("Hips").transform;
		hips.parent = root.transform;
		foreach (string name in new[] { "Leg_L", "Leg_R", "Foot L" })
		{
			var bone = new GameObject(name).transform;
			bone.parent = hips;
			// Leg_L sits at x -1 and the other two bones at x 1, so a binding pose's x shows which
			// bone was picked.
			bone.localPosition = new Vector3(name == "Leg_L" ? -1 : 1, 0, 0);
		}
		new GameObject("Spine").transform.parent = root.transform;
		return root;
	}

	[Fact]
	public void MirrorDataPairsSidesAndFindsTheirBindingPoses()
	{
		World.Fresh();
		GameObject root = Skeleton();
		var data = root.AddComponent<AnimMirrorData>();
		// Load records the skeleton's bones, and GenerateBoneTable pairs the given paths for
		// "walk". Map 0 pairs Leg_L with Leg_R and keeps Leg_L's pose x of -1.
		data.Load(root);
		data.GenerateBoneTable("walk", new List<string> { "Hips/Leg_L", "Hips/Leg_R", "Spine" });
		BoneMap map = data.BoneTable.BoneMappingTable[0];
		Assert.Equal("Leg_R", map.BoneRight.name);
		Assert.Equal(-1f, map.BoneLeftBindingPose.pos.x);

		int leftIndex = System.Array.IndexOf(data.ActiveBones, root.transform.Find("Hips/Leg_L"));
		// Setting the left bone by its index in ActiveBones updates the stored path and fills the
		// right bone's binding pose (x 1).
		data.SetBoneMapLeftBone("walk", 0, leftIndex);
		Assert.Equal("Hips/Leg_L", map.BoneLeftPath);
		Assert.Equal(1f, map.BoneRightBindingPose.pos.x);
	}

	[Fact]
	public void BonePairsMatchOtherSideNamesAndKeepLoneSides()
	{
		var paths = new List<string> { "Hips/Leg_L", "Hips/Leg_R", "Hips/Foot L", "Spine", "Arm R", "Arm L" };
		// Pairs hold indices into the path list. The _L/_R and " L"/" R" endings match in both
		// directions, Foot L with no partner gets -1, and Spine, which has no side, gets no pair.
		var pairs = BoneTableGenerator.GenerateBonePairs(paths, null)
			.Select(p => p.LeftBoneIndex + ":" + p.RightBoneIndex).ToList();
		Assert.Equal(new[] { "0:1", "1:0", "2:-1", "4:5", "5:4" }, pairs);
	}
}
