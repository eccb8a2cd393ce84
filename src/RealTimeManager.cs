/// <summary>
/// This class is used to manage a static realDeltaTime, which is our framerate time step, regardless of Time.timeScale
/// it is used in our UI code for sliding out screens, so that the screens will always slide out in the same amount of time
/// regardless if Time.timeScale creates a hitch, and causes the slide out animation to happen quickly
/// </summary>
using UnityEngine;

public class RealTimeManager : MonoBehaviour {
	float lastTime;
	static RealTimeManager instance = null;

	float realDeltaTime_;

	/// <summary>
	/// The real delta time. keeps track of the real time between frames, regardless of Time.timeScale
	/// </summary>
	internal float realDeltaTime {
		private set {
			realDeltaTime_ = value;
		}
		get {
			return realDeltaTime_;
		}
	}

	/// <summary>
	/// Unity Awake function... not much.
	/// </summary>
	public void Awake ()
	{
		instance = this;
	}

	// Use this for initialization
	/// <summary>
	/// Unity Start function... not much.
	/// </summary>
	void Start () {
		lastTime = Time.realtimeSinceStartup;
	}


	// Update is called once per frame
	/// <summary>
	/// Unity LateUpdate function... computes our realDeltaTime which is the diff of Time in this frame vs the last one
	/// </summary>
	void LateUpdate () {
		realDeltaTime = Time.realtimeSinceStartup - lastTime;
		lastTime = Time.realtimeSinceStartup;
	}
}
