/*
 * Shows QualityMonitor's fps through a BitmapTextRenderer on this object, which is kept parented
 * to the main camera.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleFPSCounter : QualityMonitor
{
	private const int MAX_FPS = 120;
	private BitmapTextRenderer text;
	private Dictionary<int, string> lookup;
	private bool attachedToCamera;
	public override void Start()
	{
		base.Start();
		text = GetComponent<BitmapTextRenderer>();
		// Strings for 0 to 120 are made once, so no number is formatted per frame.
		lookup = new Dictionary<int, string>();
		for (int i = 0; i <= MAX_FPS; i++)
		{
			lookup.Add(i, string.Format("{0}", i));
		}
	}
	public override void Update()
	{
		base.Update();
		if (!attachedToCamera)
		{
			AttachToCamera();
		}
		// The fps is rounded and clamped to 0..120, so the key is always present.
		int key = (int)Mathf.Clamp(Mathf.RoundToInt(fps), 0f, MAX_FPS);
		if (lookup.ContainsKey(key))
		{
			text.SetText(lookup[key]);
		}
	}
	public void AttachToCamera()
	{
		// a metre in front of the camera
		Camera cam = Camera.main;
		// Retried every frame until a main camera exists.
		if (cam != null)
		{
			transform.parent = cam.transform;
			transform.localPosition = new Vector3(0f, 0f, 1f);
			transform.localRotation = Quaternion.identity;
			attachedToCamera = true;
		}
	}
}
