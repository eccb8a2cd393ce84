/*
 * Its hook is OnGUI, which Unity may call several times per frame for layout and input events.
 */
using UnityEngine;


public class AnimationPrinter : MonoBehaviour
{
	void OnGUI()
	{
		Animation anim = GetComponent<Animation>();
		if (anim == null)
		{
			return;
		}
		foreach (AnimationState state in anim)
		{
			GUILayout.Label((anim.IsPlaying(state.name) ? "> " : "  ") + state.name + " weight " + state.weight.ToString("0.00")
				+ " time " + state.time.ToString("0.00") + "/" + state.length.ToString("0.00") + " (" + state.normalizedTime.ToString("0.00") + ")");
		}
	}
}
