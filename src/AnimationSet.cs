/*
 * ScriptableObject asset holding animation clips in a list that AddClip keeps sorted by clip name:
 * it creates the list if null, appends the clip and re-sorts the whole list. AddClip and Cleanup
 * are virtual, so subclasses can keep extra per-clip data in step.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Used for attaching multiple animation sets, with names and such.
/// Used for example:
/// 
/// Funibunny animation set
/// Player animation set
/// 
/// Note that we have chosen to extend the Scriptable Object for our purposes,
/// this means we no longer have to have these attached as AddMonoComponents, which
/// doesn't do well with structs/class data.  
/// 
/// Refer to other important animation details in the AnimationSetManager.cs file.
/// </summary>
public class AnimationSet : ScriptableObject
{
	public List<AnimationClip> animationClips;

	/// <summary>
	/// string.CompareTo compares by the current culture, not ordinally, and a null clip in the list
	/// throws NullReferenceException when sorted.
	/// </summary>
	private static System.Comparison<AnimationClip> clipNameComparison = delegate(AnimationClip x, AnimationClip y)
	{
		return x.name.CompareTo(y.name);
	};

    
    public virtual void AddClip(AnimationClip clip)
    {
		if (animationClips == null) animationClips = new List<AnimationClip>();
		
        animationClips.Add(clip);

        // Re-sorting on every add costs O(n log n) per clip. Duplicate names are kept, and their
        // order relative to each other is not fixed because List.Sort is unstable.
        animationClips.Sort(clipNameComparison);
    }

    public virtual void Cleanup()
	{
    }
}
