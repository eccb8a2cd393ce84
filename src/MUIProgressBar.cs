/*
 * Shows progress by truncating the MUIImage on the same object along one direction. SetProgress
 * sets the target fraction and either applies it at once or, when animate is on, lets Update move
 * towards it at animationSpeed per second. Replace takes a number sent to its key as the progress.
 */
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
        Init();
    }
	
    public void SetProgress(float pct)
    {
        SetProgress(pct, false);
    }
	
    public void SetProgress(float pct, bool ignoreAnimation)
    {
        Init();
        idealPct = pct;
        // ignoreAnimation jumps straight to the value even on an animated bar.
        if (!animate || ignoreAnimation)
        {
            curPct = pct;
            SetSize(curPct);
        }
	}
    
    private void Init()
    {
        if (isInitialized)
            return;
        isInitialized = true;
        image = GetComponent<MUIImage>();
        imageTransform = image.transform;
        originalWidth = image.width;
        originalHeight = image.height;
        // initialPct is both shown and targeted at first, so no animation runs at the start.
        curPct = idealPct = initialPct;
        SetSize(curPct);
	}
    
    //
    // Will scale the image by the width by the percentage complete.
    //
    // Scaling the image frustrates scaling back, since we can't rely on the last thing we did to actually reverse it.
    private void SetSize(float pct)
    {
        // LtoR keeps the left edge, RtoL the right, BtoT the bottom and TtoB the top; pct 0.3
        // shows 30% of the image and of its texture.
        switch (direction)
        {
            case ProgressBarDirection.LtoR: image.TruncateWidth(pct, TextAlignment.Left); break;
            case ProgressBarDirection.RtoL: image.TruncateWidth(pct, TextAlignment.Right); break;
            case ProgressBarDirection.BtoT: image.TruncateHeight(pct, TextAnchor.LowerCenter); break;
            case ProgressBarDirection.TtoB: image.TruncateHeight(pct, TextAnchor.UpperCenter); break;
        }
    }

    private void Update()
    {
        if (curPct != idealPct)
        {
            // Example: speed 0.5 at 60 frames a second moves about 0.0083 a frame, so 0 to 1 takes
            // two seconds; MoveTowards stops exactly on the target.
            curPct = Mathf.MoveTowards(curPct, idealPct, animationSpeed * Time.deltaTime);
            SetSize(curPct);
        }
    }

    public override void Replace(string keyIn, object replacement)
    {
        // int and double values are converted to float as well.
        if (keyIn == replacementKey && (replacement is float || replacement is int || replacement is double))
            SetProgress(System.Convert.ToSingle(replacement));
	}
}
