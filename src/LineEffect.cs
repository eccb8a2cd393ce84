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
	
	/// <summary>
	/// Unity calls Awake once when the component loads, before OnEnable and Start.
	/// </summary>
	public void Awake()
	{
	}
	
	public void Init()
	{
	}
			
	public void Update()
	{
	}
	
	public void HideParticles()
	{
		
	}
	
	public void CleanLine()
	{
	}
	
	public void ApplyZigs()
	{
	}
	
	public void ApplyCurve()
	{
	}
	
	public void UpdateParticles()
	{
	}
	
	public void DrawLine()
	{
	}	
	
	/** we drop the actual points in here - this function sets the number of points to drop.
	 * Needs to be called before any points dropped in - user must update the vertices afterward
	 */
	public void SetVertices(Vector3[] verts)
	{
	}
	
	public void AddVertices(Vector3[] verts)
	{
	}
	
	public void AddVert(Vector3 vert)
	{
	}
	
	public void ClearVertices()
	{
	}
	
	public void UpdateTrail()
	{
	}
	
	public void UpdateTracer()
	{
	}
	
	/// <summary>
	/// Unity calls OnEnable each time the component or its object becomes enabled, and OnDisable
	/// each time it is disabled or destroyed.
	/// </summary>
	public void OnEnable()
	{
	}
	
	public void OnDisable()
	{
	}
	
	public void ScrollTexture()
	{
	}
	
	public void AnimateTexture()
	{
	}

	public void SetAlphaScale(float scale)
	{
	}
}
