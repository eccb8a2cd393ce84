using UnityEngine;

/// <summary>
/// This is used by the UI to change animations (e.g. plan landing vs plane takeoff)
/// It looks for the Animation component on this GameObject, then plays the clip passed in, and then disables the animation afterwards
/// </summary>
public class GUIAnimateOnEnable : MonoBehaviour {
	public AnimationClip clip;
	public bool autoDestruct = false;
	public bool isPooled = false;

	Animation anim;
	bool isInitialized = false;

	// Use this for initialization
	/// <summary>
	/// Unity Start function
	/// </summary>
	void Start () {
		if( !isInitialized ) {
			Init ();
		}
	}

	void Init() {
		isInitialized = true;
		anim = gameObject.GetComponentInChildren<Animation> ();
		if (clip != null && anim != null) {
			anim.clip = clip;
			anim.Stop ();
		}
	}

	/// <summary>
	/// Unity OnEnable function
	/// </summary>
	void OnEnable () {
		if( !isInitialized ) {
			Init ();
		}
		if (anim) {
			if (clip) {
				anim.enabled = true;
				anim.Play (clip.name);
			}
			else if (anim.clip)
			{
				anim.Play(anim.clip.name);
			}
		}
	}

	/// <summary>
	/// Unity OnDisable function
	/// </summary>
	void OnDisable () {
		if (anim) {
			anim.Stop ();
			anim.enabled = false;
		}
	}

	/// <summary>
	/// Unity Update function, we only do this to handle 1 odd-ball case, when we want to shrink the GameObject to small x/y/z at the end of its animation
	/// </summary>
	void Update() {
		if (anim) {
			if (!anim.isPlaying)
			{
				// Game Objects that aren't centered very well (like firecrackers) have moved off the game screen when they become disabled
				// By doing this, their renderer is still on screen, and we do NOT have to do UpdateAnchors or reposition them anymore to keep them active & nicely in place :)
				if (!isPooled)
				{
					if( autoDestruct ) {
						Destroy(gameObject);
					}
					else{
						transform.localScale = Vector3.zero;
					}
				}
			}
		}
	}
}
