using UnityEngine;

[RequireComponent (typeof(MUIImage))]
public class MUIProgressBar : Replaceable
{
    public ProgressBarDirection direction = ProgressBarDirection.LtoR;
    [Range(0.0f, 1.0f)]
    public float initialPct = 0.0f;
    public bool animate = false;
    public float animationSpeed;
    private MUIImage image;
    private Transform imageTransform;
    private float originalWidth, originalHeight;
    private float curPct;
    [Range(0.0f, 1.0f)]
    public float idealPct;
    
    private bool isInitialized=false;

    public override void Start()
    {
    }
	
    public void SetProgress(float pct)
    {
    }
	
    public void SetProgress(float pct, bool ignoreAnimation)
    {
	}
    
    private void Init()
    {
	}
    
    //
    // Will scale the image by the width by the percentage complete.
    //
    // Scaling the image frustrates scaling back, since we can't rely on the last thing we did to actually reverse it.
    private void SetSize(float pct)
    {
    }

    private void Update()
    {
    }

    public override void Replace(string keyIn, object replacement)
    {
	}
}
