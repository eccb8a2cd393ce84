/*
 * Tests spline tubes, Catmull-Rom interpolation, pooled effects that fade and time out, one-shot
 * effect controllers, camera effects, and scene scripts that adjust lights, textures and meshes.
 * Most checks happen at set frame counts run through Engine.Run, so their expected values depend
 * on how far time has advanced per frame. MainCamera tags its camera "MainCamera" for components
 * that look the main camera up.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GraphicsEffectTests
{
	static Vector3 P(float x, float y = 0) { return new Vector3(x, y, 0); }
	static Renderer R(GameObject go) { return go.GetComponent<Renderer>(); }

	static Camera MainCamera()
	{
		var go = new GameObject("camera");
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	[Fact]
	public void SplineManagerBuildsItsTubeAndFollowsItsNodes()
	{
		World.Fresh();
		var go = new GameObject("spline");
		var manager = go.AddComponent<SplineManager>();
		var nodes = new List<GameObject>();
		for (int i = 0; i < 3; i++)
		{
			var node = new GameObject("node" + i, typeof(SplineNode));
			node.transform.parent = go.transform;
			node.transform.localPosition = P(i * 2);
			nodes.Add(node);
		}
		// One step builds the tube from three nodes on the x axis. That gives 21 vertices (3 rings
		// of 7) and 72 indices (2 spans of 6 quads at 6 indices each).
		Engine.Step();
		Mesh mesh = go.GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(3 * 7, mesh.vertexCount);
		Assert.Equal(2 * 6 * 6, mesh.triangles.Length);

		var follower = new GameObject("follower").transform;
		// A parameter of 0.25 along the 4 unit line puts the follower at x 1, facing +x.
		manager.SetTransformWithSplineWorldPos(follower, 0.25f);
		Assert.Equal(1f, follower.position.x, 4);
		Assert.Equal(1f, follower.forward.x, 4);

		// The moved node is picked up on the next step and lifts the bounds to y 2. For the switch
		// to a curve the test also sets dirty, and the curved tube has 17 rings of 7.
		nodes[2].transform.localPosition = P(4, 2);
		Engine.Step();
		Assert.Equal(2f, mesh.bounds.max.y, 1);
		manager.isLinear = false;
		manager.dirty = true;
		Engine.Step();
		Assert.Equal(17 * 7, mesh.vertexCount);
	}

	[Fact]
	public void SplineInterpolatesThroughItsNodes()
	{
		World.Fresh();
		var spline = new GameObject("spline").AddComponent<Spline>();
		spline.Type = Spline.SplineType.CatmullRom;
		// Four slices per span over three nodes give 2 × 4 + 1 = 9 points, with the middle node at
		// index 4. Looping adds a closing span, giving 13 points that end back on the first node.
		spline.NumSlices = 4;
		spline.AddNode(P(0));
		spline.AddNode(P(1, 1));
		spline.AddNode(P(2));
		Assert.Equal(9, spline.InterpolatedPoints.Length);
		Assert.Equal(P(1, 1), spline.InterpolatedPoints[4]);
		spline.Loop = true;
		spline.UpdateNode(2, P(2, -1));
		Assert.Equal(13, spline.InterpolatedPoints.Length);
		Assert.Equal(P(0), spline.InterpolatedPoints[12]);
	}

	[Fact]
	public void EffectsFadeTimeOutStopAndRotate()
	{
		World.Fresh();
		var root = new GameObject("fx", typeof(MeshRenderer));
		R(root).sharedMaterial = new Material((Shader)null);
		var pool = root.AddComponent<PoolEffect>();
		// The root lives 1 second and fades over its last 0.5. The child's 5 second time does not
		// keep the root active.
		pool.OverRideTime = 1;
		pool.fadeOutTime = 0.5f;
		var sparks = new GameObject("sparks").AddComponent<PoolEffect>();
		sparks.transform.parent = root.transform;
		sparks.imAChild = true;
		sparks.OverRideTime = 5;
		float Tint() => R(root).material.GetColor("_TintColor").a;
		// Two lives check that reactivation restarts the timer and resets the tint. Alpha is full
		// after 30 frames, near half after 75, the root is still active at 85, and by 91 it is off
		// with alpha back at 1.
		for (int life = 0; life < 2; life++)
		{
			Engine.Run(30);
			Assert.Equal(1f, Tint());
			Engine.Run(45);
			Assert.Equal(0.5f, Tint(), 1);
			Engine.Run(10);
			Assert.True(root.activeSelf);
			Engine.Run(6);
			Assert.False(root.activeSelf);
			Assert.Equal(1f, Tint());
			root.SetActive(true);
		}

		var fx = new GameObject("once").AddComponent<FXController>();
		fx.destroySelf = true;
		fx.destroySelfTime = 0.5f;
		var legacy = new GameObject("legacy", typeof(ParticleEmitter)).AddComponent<FXLegacyParticleController>();
		legacy.lifetime = 0.5f;
		// After 32 frames the self-destroying controller compares equal to null and the legacy
		// emitter has stopped. Turning the controller off and on restarts emission.
		Engine.Run(32);
		Assert.True(fx == null);
		Assert.False(legacy.particleEmitter.emit);
		legacy.enabled = false;
		legacy.enabled = true;
		Assert.True(legacy.particleEmitter.emit);

		var spin = new GameObject("spin");
		spin.SetActive(false);
		spin.AddComponent<FXRandomRotateOnEnable>().y = true;
		spin.SetActive(true);
		// With only y set, the random turn is about the up axis, so up stays up.
		Assert.Equal(0f, (spin.transform.rotation * Vector3.up - Vector3.up).magnitude, 4);
	}

	[Fact]
	public void CamerasRampFieldOfViewMirrorAndCarryTheirAttachments()
	{
		World.Fresh();
		Camera cam = MainCamera();
		var fx = cam.gameObject.AddComponent<CameraFX>();
		cam.gameObject.AddComponent<MirrorCamera>();
		new GameObject("Hud");
		new GameObject("attacher").AddComponent<AttachToCamera>().Objname = "Hud";
		var counter = new GameObject("fps", typeof(BitmapTextRenderer)).AddComponent<SimpleFPSCounter>();

		// By frame 37 the slow-motion ramp has the field of view between 79 and 80, and the mirror
		// has made the projection's x scale negative. Both the Hud object and the FPS counter are
		// now parented to the camera.
		fx.Enable();
		fx.StartSlowmo();
		Engine.Run(37);
		Assert.InRange(cam.fieldOfView, 79f, 80f);
		Assert.True(cam.projectionMatrix.m00 < 0);
		Assert.Equal(cam.transform, GameObject.Find("Hud").transform.parent);
		Assert.Equal(cam.transform, counter.transform.parent);

		// By frame 77 the field of view is back at 60, and the counter shows "60".
		Engine.Run(40);
		Assert.Equal(60f, cam.fieldOfView, 2);
		Assert.Equal("60", counter.GetComponent<BitmapTextRenderer>().text);
		// Disabling in the middle of a second slow motion puts the field of view straight back to
		// 60 and turns CameraFX off.
		fx.StartSlowmo();
		Engine.Step();
		fx.Disable();
		Assert.Equal(60f, cam.fieldOfView);
		Assert.False(fx.enabled);
	}

	[Fact]
	public void SceneScriptsSetTheirLightsTexturesAndMeshes()
	{
		World.Fresh();
		MainCamera();
		var sun = new GameObject("sun", typeof(Light)).AddComponent<SunController>();
		sun.forwardShadowStrength = 0.25f;
		// The sun points straight down, and UpdateShadowStrength then gives the forward strength
		// of 0.25.
		sun.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 0), new Vector3(0, 0, -1));
		var far = new GameObject("far").AddComponent<Light>();
		far.flare = new Flare();
		far.intensity = 2;
		// The flared light 3050 units out starts at intensity 2 and is at 1 after the run.
		far.transform.position = new Vector3(0, 0, 3050);
		new GameObject("scene").AddComponent<SceneRenderingManager>();
		var water = new GameObject("water", typeof(MeshRenderer));
		R(water).sharedMaterial = new Material((Shader)null);
		water.AddComponent<WaterScroller>().scrollV2 = 0.25f;
		var sheet = new GameObject("sheet", typeof(MeshRenderer));
		R(sheet).sharedMaterial = new Material((Shader)null);
		sheet.AddComponent<Animating_Texture_Script>();
		var marker = new GameObject("marker", typeof(MeshFilter), typeof(MeshRenderer));
		marker.AddComponent<TurnOffBehaviour>();

		Engine.Run(31);
		sun.UpdateShadowStrength();
		Assert.Equal(0.25f, sun.light.shadowStrength, 4);
		Assert.Equal(1f, far.intensity, 3);
		// After 31 frames the water's bump map offset on v is about 0.129 and the sheet has
		// stepped to 0.2. TurnOffBehaviour has removed the marker's MeshRenderer.
		Assert.Equal(0.129f, R(water).material.GetTextureOffset("_BumpMap").y, 3);
		Assert.Equal(0.2f, R(sheet).material.mainTextureOffset.y, 4);
		Assert.Null(marker.GetComponent<MeshRenderer>());
	}
}
