/*
 * MonoBehaviour holding a list of AnimationSet assets and an initialization flag, with Awake and
 * Init for setup. Its methods load one set, a list of sets, or one set into a given Animation
 * component.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Eventually we need to be able to instantiate these from the SceneManager
/// and let our high-level managers handle the initialization so that
/// we may create them dynamically and possibly load/unload them from
/// different project directories.  One of the *BASIC* reasons that
/// we have prefab/projects is so that we may preview, on each project,
/// animations that are only available from that particular modify list.
/// 
/// Currently our asset bundling is at maximum capacity because no matter
/// what is in the project directory, it gets included and no amount of
/// clever commenting and un-commenting will fix this issue.  The only
/// solution is actually to move animations from projects to the _Animations
/// folder when Prefab/Projects becomes full.
/// </summary>
public class AnimationSetManager : MonoBehaviour 
{
	public List<AnimationSet> animationSets;
    /// <summary>
    /// Starts false.
    /// </summary>
    private bool isInitialized = false;

	private void Awake()
	{
		Init();
	}

	public void Init()
    {
		if (isInitialized) return;
		LoadAnimationSets(animationSets);
		isInitialized = true;
    }

    // Standardized routine that can let you load as many as three animation sets, returns the animation structure.
    public void LoadAnimationSets(List<AnimationSet> animSets)
	{
		foreach (AnimationSet animSet in animSets)
		{
			if (animSet != null) LoadAnimationSet(animSet);
		}
	}
	
	public void LoadAnimationSet(AnimationSet animSet)
	{
		LoadAnimationSet(animation, animSet);
	}
	
	/// <summary>
	/// Static, so it can be called on any Animation component without a manager instance.
	/// </summary>
	public static void LoadAnimationSet(Animation anim, AnimationSet animSet)
	{
		AnimationSetWithData withData = animSet as AnimationSetWithData;
		for (int i = 0; i < animSet.animationClips.Count; i++)
		{
			AnimationClip clip = animSet.animationClips[i];
			if (anim[clip.name] != null) continue;
			anim.AddClip(clip, clip.name);
			if (withData != null && withData.animData[i].looping) anim[clip.name].wrapMode = WrapMode.Loop;
		}
	}
}
