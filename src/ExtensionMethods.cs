/*
 * Extension methods on engine types: the clips of an Animation, a walk over a GameObject's direct
 * children, and the scale held in a transform matrix.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class ExtensionMethods
{
	/// <summary>
	/// The clip of each state the Animation holds, in state order.
	/// </summary>
	public static AnimationClip[] GetClipsStatic(this Animation anim)
	{
		List<AnimationClip> clips = new List<AnimationClip>();
		foreach (AnimationState state in anim)
			clips.Add(state.clip);
		return clips.ToArray();
	}

	/// <summary>
	/// Calls action on each direct child of o; grandchildren are not visited.
	/// </summary>
	public static void ForEachChild(this GameObject o, Action<Transform> action)
	{
		foreach (Transform child in o.transform)
			action(child);
	}

	/// <summary>
	/// The lengths of the matrix's first three columns, the scale along each axis.
	/// </summary>
	public static Vector3 ExtractScale(this Matrix4x4 m)
	{
		return new Vector3(new Vector3(m.m00, m.m10, m.m20).magnitude,
		                   new Vector3(m.m01, m.m11, m.m21).magnitude,
		                   new Vector3(m.m02, m.m12, m.m22).magnitude);
	}
}
