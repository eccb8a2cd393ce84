/*
 * Tests LineEffect's modes: curves sampled per segment or per meter, zigzags, tracers, trails,
 * tube meshes, fading and sound. It also covers TubeRenderer's rings and LineRendererWrapper's
 * switch between renderers. NewEffect sets up an effect while its object is inactive and activates
 * it afterwards, with one zig and a material without a shader as defaults.
 */
using UnityEngine;
using Xunit;

public class GraphicsLineTests
{
	static LineEffect NewEffect(System.Action<LineEffect> setup)
	{
		var go = new GameObject("effect");
		// The object stays inactive until setup has run, so the enable handler reads the test's
		// settings.
		go.SetActive(false);
		var effect = go.AddComponent<LineEffect>();
		effect.mat = new Material((Shader)null);
		effect.numZigs = 1;
		setup(effect);
		go.SetActive(true);
		return effect;
	}

	static Vector3 P(float x, float y = 0) { return new Vector3(x, y, 0); }
	static LineRenderer Line(LineEffect e) { return e.GetComponentInChildren<LineRenderer>(); }

	[Fact]
	public void LineEffectDrawsItsCurvedTubeFadesAndPlaysItsSound()
	{
		World.Fresh();
		var effect = NewEffect(e =>
		{
			e.useTubeRenderer = true;
			e.tubeRadialSegments = e.curvePoints = 4;
			e.duration = 1;
			e.fadeTime = 0.5f;
			e.lineSound = new AudioClip("zap", 1);
		});
		effect.SetVertices(new[] { P(0), P(1, 1), P(2) });
		// Three points with 4 curve points per segment give 9 rings of 5 vertices and 8 spans of 4
		// quads at 6 indices each. The sound starts with the line.
		Engine.Step();
		Mesh mesh = effect.GetComponentInChildren<MeshFilter>().sharedMesh;
		Assert.Equal(9 * 5, mesh.vertexCount);
		Assert.Equal(8 * 4 * 6, mesh.triangles.Length);
		Assert.True(effect.GetComponent<AudioSource>().isPlaying);

		// With a duration of 1 and a fade of 0.5, alpha is near 0.5 after 45 frames and the mesh
		// is empty after 61.
		Engine.Run(44);
		Assert.Equal(0.5f, mesh.colors[0].a, 2);
		Engine.Run(16);
		Assert.Equal(0, mesh.vertexCount);
	}

	[Fact]
	public void CurvePointsCountPerSegmentOrPerMeter()
	{
		World.Fresh();
		var effect = NewEffect(e => e.curvePoints = 5);
		var lr = Line(effect);
		effect.SetVertices(new[] { P(0), P(1), P(3) });
		Engine.Step();
		// Two segments of 5 points plus the end point give 11, with the middle vertex at index 5.
		// Counted per meter, the lengths 1 and 2 give 5 + 10 + 1 = 16.
		Assert.Equal(11, lr.positionCount);
		Assert.Equal(P(1), lr.GetPosition(5));

		effect.bCurvePointsPerMeter = true;
		Engine.Step();
		Assert.Equal(5 + 10 + 1, lr.positionCount);
	}

	[Fact]
	public void ZigsSplitEachSegmentAndTheTracerRunsToTheEnd()
	{
		World.Fresh();
		var effect = NewEffect(e => { e.numZigs = 4; e.zigThenCurve = true; e.curvePoints = 1; e.camRelativeZigAxis = false; });
		var lr = Line(effect);
		effect.SetVertices(new[] { P(0), P(4) });
		Engine.Step();
		// Four zigs split the single segment into 4 and push the inner points off the line, while
		// the end stays at x 4.
		Assert.Equal(5, lr.positionCount);
		Assert.NotEqual(0f, lr.GetPosition(1).y);
		Assert.Equal(P(4), lr.GetPosition(4));

		// A tracer 1 unit long at speed 6 spans x 0.5 to 1.5 after 15 frames. After 30 it has run
		// past the end of the 2 unit path and draws nothing.
		var tracer = NewEffect(e => { e.isTracer = true; e.speed = 6; e.minTracerLength = e.maxTracerLength = 1; });
		lr = Line(tracer);
		tracer.SetVertices(new[] { P(0), P(1), P(2) });
		Engine.Run(15);
		Assert.Equal(P(0.5f), lr.GetPosition(0));
		Assert.Equal(P(1.5f), lr.GetPosition(lr.positionCount - 1));
		Engine.Run(15);
		Assert.Equal(0, lr.positionCount);
	}

	[Fact]
	public void TrailFollowsTheObjectAndClearsWithinItsTime()
	{
		World.Fresh();
		var effect = NewEffect(e => { e.isTrail = true; e.maxTrailPoints = 10; e.curvePoints = 1; e.maxTrailTime = 1.5f; });
		var lr = Line(effect);
		// The object moves 0.2 per step. The trail never holds more than 10 points and ends at the
		// last position, 29 × 0.2 = 5.8.
		for (int i = 0; i < 30; i++)
		{
			effect.transform.position = P(i * 0.2f);
			Engine.Step();
			Assert.InRange(lr.positionCount, 1, 10);
		}
		Assert.Equal(P(5.8f), lr.GetPosition(lr.positionCount - 1));
		// With no movement for 180 frames, the trail shrinks to the single current point. One move
		// adds the new point at index 1, and 90 idle frames shrink it back.
		Engine.Run(60 * 3);
		Assert.Equal(1, lr.positionCount);
		effect.maxTrailPoints = 20;
		effect.transform.position = P(9f);
		Engine.Step();
		Assert.Equal(P(9f), lr.GetPosition(1));
		Engine.Run(90);
		Assert.Equal(1, lr.positionCount);
	}

	[Fact]
	public void TubeRingsFollowRadiusAndSpace()
	{
		World.Fresh();
		var go = new GameObject("tube");
		go.transform.position = P(10);
		var tube = go.AddComponent<TubeRenderer>();
		// Eight radial segments plus the seam over three points give 27 vertices and 2 × 8 × 6
		// indices. Ring 0 has radius 1 and ring 2 radius 0.5, and normals point outward.
		tube.SetRadialSegmentCount(8);
		tube.SetVertexCount(3);
		tube.SetPosition(1, P(1));
		tube.SetPosition(2, P(2));
		tube.SetRadius(1, 0.5f);
		Engine.Step();
		Mesh mesh = go.GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(27, mesh.vertexCount);
		Assert.Equal(2 * 8 * 6, mesh.triangles.Length);
		Assert.Equal(1f, mesh.vertices[0].magnitude, 4);
		Assert.Equal(0.5f, (mesh.vertices[26] - P(2)).magnitude, 4);
		Assert.True(Vector3.Dot(mesh.normals[0], mesh.vertices[0]) > 0);

		// In world space the object's x of 10 is taken off, so the last ring lies near 2 − 10 =
		// −8. A single point draws nothing.
		tube.useWorldSpace = true;
		Engine.Step();
		Assert.Equal(-8f, mesh.vertices[26].x, 4);
		tube.SetVertexCount(1);
		Engine.Step();
		Assert.Equal(0, mesh.vertexCount);
	}

	[Fact]
	public void WrapperSwitchesRenderersAndForwardsToTheActiveOne()
	{
		World.Fresh();
		var wrapper = new GameObject("line").AddComponent<LineRendererWrapper>();
		wrapper.Initialize(LineRendererWrapper.LineRenderType.Flat);
		// ScaleAlpha halves the end color's alpha to 0.5. After switching to Tube, the
		// LineRenderer is off and castShadows is applied to the MeshRenderer.
		wrapper.ScaleAlpha(0.5f, Color.white, Color.black);
		var lr = wrapper.GetComponent<LineRenderer>();
		Assert.Equal(0.5f, lr.endColor.a);
		wrapper.SwitchRendererType(LineRendererWrapper.LineRenderType.Tube);
		wrapper.castShadows = false;
		Assert.False(lr.enabled);
		Assert.False(wrapper.GetComponent<MeshRenderer>().castShadows);
	}
}
