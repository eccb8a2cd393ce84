/*
 * Holds the settings and runtime state for a line drawn through a LineRendererWrapper on a child
 * object, either flat or as a tube. Points can be shaped in stages named zigs and curve, with
 * particle emission before, between or after those stages. The line can also run as a trail, which
 * keeps a list of times, or as a tracer that moves at a speed and has a length range. Texture
 * options cover UV scrolling and tile-sheet animation, and a clip with pitch and distance ranges
 * provides sound. Init, Update, OnEnable and OnDisable are public, so other scripts can call them
 * directly.
 */
using System.Collections.Generic;
using UnityEngine;


[AddComponentMenu("FX/Line Effect")]
public class LineEffect : MonoBehaviour
{	
	public enum CurveType {
		NewCatmullRom,
		NewBezier,
	}
	
	public bool debugLineEffect;
	
	/// <summary>
	/// Protected, so only this class and its subclasses can reach the child object and its wrapper.
	/// </summary>
	protected GameObject lineChild;
	protected LineRendererWrapper line;
	

	public float fixedPointScalar;
	public Material	mat;				// material that we set in editor for line children
	
	
	protected Material tempMat;			// temporary copy of the mat that we can muck with at runtime	
		
	// visual stuff
	public float lineStartWidth = 0.075f;
	/// <summary>
	/// Both widths default to 0.075, matching TubeRenderer's own default start and end radius.
	/// </summary>
	public float lineEndWidth = 0.075f;
	/// <summary>
	/// tubeRadialSegments has no initializer, so it starts at 0, while TubeRenderer's own field
	/// defaults to 6.
	/// </summary>
	public bool useTubeRenderer;
	public int tubeRadialSegments;
	public bool useWorldSpace;
	
	public float minScreenSpaceBetweenPoints = 0.01f;
	
	// zigs
	public bool zigThenCurve =false;
	/// <summary>
	/// numZigs defaults to 3. The scale and amplitude pairs are min and max ranges; both amplitude
	/// bounds default to 0.5, so amplitude has no spread until one of them is changed.
	/// </summary>
	public int numZigs=3;
	public bool zigRandom = false;
	public bool zigsScaleWithScreenSpace = false;
	public float minZigScale = 0.5f;
	public float maxZigScale = 1.0f;
	
	public float minZigAmp = 0.5f;
	public float maxZigAmp= 0.5f;
	
	public float forkLength;
	
	/// <summary>
	/// turnPerZig, turnPerSecond and scatterSpeed all default to 0.
	/// </summary>
	public bool camRelativeZigAxis=true;
	public float turnPerZig=0;			// degrees
	public float turnPerSecond=0;		// degrees
	public float scatterSpeed=0;
	protected float startTurn;			// randomized on start. lets us "scatter" even if turnPerZig is 0

	// curved points
	public int curvePoints = 10;
	/// <summary>
	/// curvePoints defaults to 10; the two flags next to it switch to per-meter or
	/// screen-space-per-unit counts, and curveType defaults to NewCatmullRom over NewBezier.
	/// </summary>
	public bool bCurvePointsPerMeter = false;
	public bool bCurvePointsScreenSpacePerUnit = false;
	public CurveType curveType = CurveType.NewCatmullRom;
		
	public float smoothFactor = 3.0f;	// for old smoothing, which was a unit of distance
	public float smoothPointBracketingRange = 0.5f;	// for new smoothing, how hard the lines bracket a point (close to zero is really smooth)
	
	// trails
	public bool	isTrail=false;
	/// <summary>
	/// Trail defaults: a 0.25 delay, at most 20 points, and a 3-second clear time.
	/// </summary>
	public float trailDelay=0.25f;
	
	public float minTrailSegment = 0.1f;		// minimum world distance between points - (if player is going full-bore, they have a lot more distance)
	public float minTrailPeriod = 0.1f;			// minimum time between take points along the trail. useful in low-velocity situations to create a hook effect. when moving a normal rate, we follow minTrailSeggment.
	public int	 maxTrailPoints=20;				// max number of keyframes for trail
	public float maxTrailTime=3;				// max time it takes for the trail to clear - clears proportionally to length of trail
	public float trailMinVel=1.0f;				// if vel along y axis less than this amount over 'maxTrailTime', we start clamping trail length
	protected float skippedTrailLength=0.0f;	// trail length of points that we skipped (to solve 'clear at the end' problem)
	protected float skippedTrailTime=0;
	private float trailClearSpeed;				// the tail's speed: the longest length the trail reached, over maxTrailTime
	/// <summary>
	/// This has no initializer, so it is null until something assigns a list.
	/// </summary>
	protected List<float> trailTimes;
	
	// tracer
	public bool isTracer=false;
	/// <summary>
	/// Tracer speed defaults to 10, and the length range runs from 1 to 3.
	/// </summary>
	public float speed=10.0f;
	public float minTracerLength=1.0f;
	public float maxTracerLength=3.0f;	// if min == max - just a traditional tracer
	
	/// <summary>
	/// Internal, so any class in the same assembly can read or set maxTrace, and likewise
	/// forceTrailFade and trailPauseTime below.
	/// </summary>
	internal float maxTrace;

	
	// texture animation
	public float scrollSpeed=1.0f;			// OBSOLETE, but needed for backwards compatability with particle effects
	public bool scrollU=true;
	public bool scrollV=false;
	
	/// <summary>
	/// The default 4 by 4 grid holds 16 tiles, so at the default 16 frames per second one pass
	/// through the sheet takes one second.
	/// </summary>
	public float animationFPS = 16.0f;
	public int animationTileX = 4;
	public int animationTileY = 4;
	public int animationStartFrame = 0;
	public bool animationReverse = false;
	
	// interaction
	public bool bOnGround=false;
	
	// defaults and stuff
	public float duration;
	public float fadeTime=0;
	public float textureLength;					// length of texture in world space. used to determine how much we scroll the uvs. if 0, we defer to aspect ratio to determine length
	protected float totalLength;					// length of trail	
	protected float timer;						// counting up during life of effect
	protected bool isDone;						// is the effect done (process has been cleaned up)?

	protected PerlinC noise;
	protected float oneOverZigs;
	protected float zigPM = 1.0f;

	/// <summary>
	/// particles starts null. With the default pointsPerParticle of 2, a line of 20 positions works
	/// out to 10 particles.
	/// </summary>
	protected Particle[] particles;
	public bool manageParticles;				// if we have a particle system on this as well, should we do anything with it.
	public bool particlesPreZigAndCurve;		// emit particles at start of curve
	public bool particlesBetweenZigAndCurve;	// emit particles between zigs and curve
	public bool particlesPostZigAndCurve;		// emit particles after everything is done
	public int pointsPerParticle = 2;			// number of linePositions per particle

		
	/// <summary>
	/// Sound defaults: volume 1, a pitch range of 1 to 1 (so no pitch variation), and distances
	/// from 1 to 1000.
	/// </summary>
	public AudioClip lineSound;
	public float lineVolume = 1.0f;
	public float minPitch = 1.0f;
	public float maxPitch = 1.0f;
	
	public bool loopingSound = false;
	
	public float minDistance = 1.0f;
	public float maxDistance = 1000.0f;
	
	/// <summary>
	/// isFirstFrame starts true; the other private flags start false.
	/// </summary>
	private bool isFirstFrame = true;
	
	private bool initializedTrailTracer = false;
	internal bool forceTrailFade;

	private bool trailPaused;
	internal float trailPauseTime;

	private bool tracing;
	
	protected List<Vector3> basePositions = new List<Vector3>();	// the points given (or dropped by the trail)
	protected List<Vector3> linePositions = new List<Vector3>();	// the points shaped and drawn this frame
	protected Color startColor = Color.white;
	protected Color endColor = Color.white;
	protected AudioSource lineAudio;
	
	/// <summary>
	/// Unity calls Awake once when the component loads, before OnEnable and Start.
	/// </summary>
	public void Awake()
	{
		lineChild = new GameObject(name + " line");
		lineChild.transform.parent = transform;
		lineChild.transform.localPosition = Vector3.zero;
		line = lineChild.AddComponent<LineRendererWrapper>();
		line.Initialize(useTubeRenderer ? LineRendererWrapper.LineRenderType.Tube : LineRendererWrapper.LineRenderType.Flat);
		tempMat = new Material(mat);
		line.material = tempMat;
		line.castShadows = false;
		line.receiveShadows = false;
		line.useWorldSpace = useWorldSpace;
		line.SetWidth(lineStartWidth, lineEndWidth);
		if (tubeRadialSegments > 0)
			line.SetRadialSegmentCount(tubeRadialSegments);
		noise = new PerlinC();
		oneOverZigs = 1.0f / numZigs;
		trailTimes = new List<float>();
	}
	
	public void Init()
	{
		timer = 0;
		isDone = false;
		isFirstFrame = true;
		totalLength = 0;
		skippedTrailLength = 0;
		skippedTrailTime = 0;
		trailClearSpeed = 0;
		trailTimes.Clear();
		initializedTrailTracer = false;
		forceTrailFade = false;
		trailPaused = false;
		tracing = false;
		startTurn = Random.Range(0.0f, 360.0f);
		SetAlphaScale(1.0f);
	}
			
	public void Update()
	{
		if (isDone)
			return;
		timer += Time.deltaTime;
		if (isTrail)
			UpdateTrail();
		linePositions = new List<Vector3>(basePositions);
		if (isTracer)
			UpdateTracer();
		
		if (particlesPreZigAndCurve) UpdateParticles();
		if (zigThenCurve) ApplyZigs(); else ApplyCurve();
		if (particlesBetweenZigAndCurve) UpdateParticles();
		if (zigThenCurve) ApplyCurve(); else ApplyZigs();
		if (particlesPostZigAndCurve) UpdateParticles();
		
		DrawLine();
		ScrollTexture();
		AnimateTexture();
		isFirstFrame = false;
		
		if (duration > 0)
		{
			float remaining = duration - timer;
			if (remaining <= 0)
			{
				isDone = true;
				CleanLine();
			}
			else if (remaining < fadeTime)
			{
				SetAlphaScale(remaining / fadeTime);
			}
		}
	}
	
	public void HideParticles()
	{
		if (particleEmitter != null)
			particleEmitter.ClearParticles();
	}
	
	public void CleanLine()
	{
		line.SetVertexCount(0);
		linePositions.Clear();
	}
	
	/** splits each segment into numZigs pieces and pushes the inner points off to alternate sides of it */
	public void ApplyZigs()
	{
		if (numZigs < 2 || linePositions.Count < 2)
			return;
		Camera cam = Camera.main;
		List<Vector3> zigged = new List<Vector3>();
		int k = 0;
		for (int s = 0; s < linePositions.Count - 1; s++)
		{
			Vector3 a = linePositions[s];
			Vector3 d = linePositions[s + 1] - a;
			Vector3 axis = Vector3.Cross(d, (camRelativeZigAxis && cam != null) ? cam.transform.forward : Vector3.up).normalized;
			zigged.Add(a);
			for (int i = 1; i < numZigs; i++, k++)
			{
				Vector3 p = a + d * (i * oneOverZigs);
				float amp = zigRandom ? Random.Range(minZigAmp, maxZigAmp) : Mathf.Lerp(minZigAmp, maxZigAmp, noise.Noise(k + 0.5f, timer * scatterSpeed + 0.5f) * 0.5f + 0.5f);
				float size = (zigsScaleWithScreenSpace && cam != null) ? (p - cam.transform.position).magnitude : d.magnitude * oneOverZigs;
				Vector3 dir = Quaternion.AngleAxis(startTurn + turnPerZig * k + turnPerSecond * timer, d) * axis;
				zigged.Add(p + dir * (amp * size * Random.Range(minZigScale, maxZigScale) * zigPM));
				zigPM = -zigPM;
			}
		}
		zigged.Add(linePositions[linePositions.Count - 1]);
		linePositions = zigged;
	}
	
	/** resamples the points along a curve through them: curvePoints per segment, per meter or per screen unit */
	public void ApplyCurve()
	{
		int n = linePositions.Count;
		if (n < 3)
			return;
		Camera cam = Camera.main;
		List<Vector3> curved = new List<Vector3>();
		for (int s = 0; s < n - 1; s++)
		{
			Vector3 p1 = linePositions[s];
			Vector3 p2 = linePositions[s + 1];
			Vector3 m1 = (p2 - linePositions[Mathf.Max(s - 1, 0)]) * smoothPointBracketingRange;
			Vector3 m2 = (linePositions[Mathf.Min(s + 2, n - 1)] - p1) * smoothPointBracketingRange;
			float count = curvePoints;
			if (bCurvePointsPerMeter)
				count *= (p2 - p1).magnitude;
			else if (bCurvePointsScreenSpacePerUnit && cam != null)
				count *= (cam.WorldToViewportPoint(p2) - cam.WorldToViewportPoint(p1)).magnitude;
			int steps = Mathf.Max(1, Mathf.RoundToInt(count));
			for (int i = 0; i < steps; i++)
			{
				float t = (float)i / steps;
				float t2 = t * t, t3 = t2 * t;
				if (curveType == CurveType.NewCatmullRom)
					curved.Add(p1 * (2 * t3 - 3 * t2 + 1) + m1 * (t3 - 2 * t2 + t) + p2 * (-2 * t3 + 3 * t2) + m2 * (t3 - t2));
				else
				{
					float u = 1 - t;
					curved.Add(p1 * (u * u * u) + (p1 + m1 * 0.5f) * (3 * u * u * t) + (p2 - m2 * 0.5f) * (3 * u * t2) + p2 * t3);
				}
			}
		}
		curved.Add(linePositions[n - 1]);
		linePositions = curved;
	}
	
	public void UpdateParticles()
	{
		ParticleEmitter emitter = particleEmitter;
		if (!manageParticles || emitter == null)
			return;
		particles = new Particle[linePositions.Count / pointsPerParticle];
		for (int i = 0; i < particles.Length; i++)
		{
			particles[i].position = linePositions[i * pointsPerParticle];
			particles[i].energy = particles[i].startEnergy = emitter.maxEnergy;
			particles[i].size = emitter.maxSize;
			particles[i].color = startColor;
		}
		emitter.particles = particles;
	}
	
	public void DrawLine()
	{
		Camera cam = Camera.main;
		List<Vector3> drawn = new List<Vector3>();
		totalLength = 0;
		for (int i = 0; i < linePositions.Count; i++)
		{
			Vector3 p = linePositions[i];
			if (drawn.Count > 0)
			{
				Vector3 last = drawn[drawn.Count - 1];
				if (cam != null && i < linePositions.Count - 1)
				{
					Vector3 a = cam.WorldToViewportPoint(useWorldSpace ? p : transform.TransformPoint(p));
					Vector3 b = cam.WorldToViewportPoint(useWorldSpace ? last : transform.TransformPoint(last));
					if (new Vector3(a.x - b.x, a.y - b.y, 0).magnitude < minScreenSpaceBetweenPoints)
						continue;
				}
				totalLength += (p - last).magnitude;
			}
			drawn.Add(p);
		}
		line.SetVertexCount(drawn.Count);
		for (int i = 0; i < drawn.Count; i++)
			line.SetPosition(i, drawn[i]);
	}	
	
	/** we drop the actual points in here - this function sets the number of points to drop.
	 * Needs to be called before any points dropped in - user must update the vertices afterward
	 */
	public void SetVertices(Vector3[] verts)
	{
		basePositions = new List<Vector3>(verts);
	}
	
	public void AddVertices(Vector3[] verts)
	{
		basePositions.AddRange(verts);
	}
	
	public void AddVert(Vector3 vert)
	{
		basePositions.Add(vert);
	}
	
	public void ClearVertices()
	{
		basePositions.Clear();
		trailTimes.Clear();
	}
	
	/** drops this object's position as it moves; after trailDelay the tail is eaten at a speed that clears the trail's length within maxTrailTime (trailMinVel at least) */
	public void UpdateTrail()
	{
		if (trailPauseTime > 0)
		{
			trailPaused = true;
			trailPauseTime -= Time.deltaTime;
			return;
		}
		trailPaused = false;
		
		Vector3 pos = transform.position;
		int last = basePositions.Count - 1;
		if (!forceTrailFade && (last < 0 || (pos - basePositions[last]).magnitude >= minTrailSegment || timer - trailTimes[last] >= minTrailPeriod))
		{
			basePositions.Add(pos);
			trailTimes.Add(timer);
			if (basePositions.Count > maxTrailPoints)
			{
				basePositions.RemoveAt(0);
				trailTimes.RemoveAt(0);
			}
		}
		
		if (timer < trailDelay && !forceTrailFade)
			return;
		float length = 0;
		for (int i = 1; i < basePositions.Count; i++)
			length += (basePositions[i] - basePositions[i - 1]).magnitude;
		trailClearSpeed = Mathf.Max(trailClearSpeed, length / maxTrailTime);
		float eat = Mathf.Max(trailClearSpeed, trailMinVel) * Time.deltaTime;
		while (basePositions.Count > 1)
		{
			Vector3 seg = basePositions[1] - basePositions[0];
			if (seg.magnitude > eat)
			{
				basePositions[0] += seg.normalized * eat;
				break;
			}
			eat -= seg.magnitude;
			basePositions.RemoveAt(0);
			trailTimes.RemoveAt(0);
		}
		if (forceTrailFade && basePositions.Count == 1)
			ClearVertices();
	}
	
	/** shows the part of the path between a head moving at speed and a tail maxTrace behind it */
	public void UpdateTracer()
	{
		if (!initializedTrailTracer)
		{
			maxTrace = Random.Range(minTracerLength, maxTracerLength);
			initializedTrailTracer = true;
			tracing = true;
		}
		float head = speed * timer;
		float tail = head - maxTrace;
		List<Vector3> traced = new List<Vector3>();
		float along = 0;
		for (int i = 0; i < linePositions.Count - 1; i++)
		{
			Vector3 a = linePositions[i];
			Vector3 d = linePositions[i + 1] - a;
			float seg = d.magnitude;
			if (traced.Count == 0 && along + seg >= tail)
				traced.Add(a + d * Mathf.Clamp01((tail - along) / seg));
			if (traced.Count > 0 && along + seg > head)
			{
				traced.Add(a + d * Mathf.Clamp01((head - along) / seg));
				break;
			}
			if (traced.Count > 0)
				traced.Add(a + d);
			along += seg;
		}
		if (traced.Count == 0)
		{
			tracing = false;
			isDone = true;
		}
		linePositions = traced;
	}
	
	/// <summary>
	/// Unity calls OnEnable each time the component or its object becomes enabled, and OnDisable
	/// each time it is disabled or destroyed.
	/// </summary>
	public void OnEnable()
	{
		Init();
		lineChild.SetActive(true);
		if (lineSound != null)
		{
			if (lineAudio == null)
				lineAudio = gameObject.AddComponent<AudioSource>();
			lineAudio.clip = lineSound;
			lineAudio.volume = lineVolume;
			lineAudio.pitch = Random.Range(minPitch, maxPitch);
			lineAudio.loop = loopingSound;
			lineAudio.minDistance = minDistance;
			lineAudio.maxDistance = maxDistance;
			lineAudio.Play();
		}
	}
	
	public void OnDisable()
	{
		CleanLine();
		HideParticles();
		if (lineAudio != null)
			lineAudio.Stop();
		lineChild.SetActive(false);
	}
	
	public void ScrollTexture()
	{
		Vector2 offset = tempMat.mainTextureOffset;
		if (scrollU)
			offset.x += scrollSpeed * Time.deltaTime;
		if (scrollV)
			offset.y += scrollSpeed * Time.deltaTime;
		tempMat.mainTextureOffset = offset;
		if (textureLength > 0)
			tempMat.mainTextureScale = new Vector2(totalLength / textureLength, tempMat.mainTextureScale.y);
	}
	
	/** a sheet of more than one tile sets the texture's scale and offset itself, over any scrolling */
	public void AnimateTexture()
	{
		int tiles = animationTileX * animationTileY;
		if (tiles <= 1)
			return;
		int frame = (int)(timer * animationFPS + animationStartFrame) % tiles;
		if (animationReverse)
			frame = tiles - 1 - frame;
		tempMat.mainTextureScale = new Vector2(1.0f / animationTileX, 1.0f / animationTileY);
		tempMat.mainTextureOffset = new Vector2((float)(frame % animationTileX) / animationTileX, 1.0f - 1.0f / animationTileY - (float)(frame / animationTileX) / animationTileY);
	}

	public void SetAlphaScale(float scale)
	{
		line.ScaleAlpha(scale, startColor, endColor);
	}
}
