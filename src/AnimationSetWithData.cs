/*
 * AnimationSet subclass that keeps one AnimData entry per clip. AddClip appends the clip and a new
 * AnimData named after it, then sorts both lists by name, so index i in each list refers to the
 * same clip as long as names are distinct. AnimData is Serializable, so Unity saves its fields
 * inside the asset, and Cleanup clears rootName.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Used for blending between these animation clips, and in the case of this
/// serialized scriptable element, we allow for physics simulating and ragdolls.
/// </summary>
[System.Serializable]
public class AnimData
{
	public bool distanceComputed;       // Has the distance been computed for this state?
    public float shootTime;
    public string name;                 // The animation's name.
    public string next;                 // What animation plays next?
    public string nextGround;           // What animation plays next if landing on the ground?
    public string nextFiring;           // What animation plays next if we're firing?
    public bool looping;                // Is this a looping animation?
    public bool lookAtPlayer;           // Should this particular bunny look at a player during this animation?
    public bool overlay;                // Should this animation play over the root motion, or be the root motion itself?
    public float blendTime;             // How much time should be used when blending with other animation sets?

    /// <summary>
    /// Only the name is set; the bools start false, the floats 0 and the other strings null.
    /// </summary>
    public AnimData(String name) { this.name = name; }
}

public class AnimationSetWithData : AnimationSet
{
	public string rootName = "";

	public List<AnimData> animData; // parallel array to animationClips	

    override public void AddClip(AnimationClip clip)
    {
		// Each list is created on its own, so a set whose animData is still null gets one even
		// when animationClips already exists.
		if (animationClips == null) animationClips = new List<AnimationClip>();
		if (animData == null) animData = new List<AnimData>();
		
        animationClips.Add(clip);
        animData.Add(new AnimData(clip.name));

        // Both sorts use the same culture-sensitive name order, so adding "Run" then "Idle" leaves
        // both lists ordered Idle, Run with matching indexes. With equal names, the unstable sort
        // may pair clips and data entries either way.
        animationClips.Sort(clipNameComparison);

        animData.Sort(animDataNameComparison);
    }
	
    override public void Cleanup()
	{
		// Only rootName is reset; animationClips and animData keep their entries.
		rootName = "";
	}
	
	/// <summary>
	/// The base class's comparison is private, so this class keeps its own copy with the same name
	/// order.
	/// </summary>
	private static System.Comparison<AnimationClip> clipNameComparison = delegate(AnimationClip x, AnimationClip y)
	{
		return x.name.CompareTo(y.name);
	};

	private static System.Comparison<AnimData> animDataNameComparison = delegate(AnimData x, AnimData y)
	{
		return x.name.CompareTo(y.name);
	};
}	
