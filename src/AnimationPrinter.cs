/*
 * Its hook is OnGUI, which Unity may call several times per frame for layout and input events.
 */
using UnityEngine;


public class AnimationPrinter : MonoBehaviour
{
	void OnGUI()
	{
	}
}
