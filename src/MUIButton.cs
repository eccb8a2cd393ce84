/*
 * A clickable UI element that MUISystem drives through the Handle methods it inherits from
 * MUIElement; each Handle method forwards to an optional callback set by the matching
 * Set...Callback method. Pointer events keep the current (hover) and _down (pressed) flags and
 * derive the button mode from them. CheckButtonMode reruns UpdateButtonMode only when the mode or
 * the toggle state has changed, and that shows the frame renderer matching the mode. A disabled
 * button sends clicks only to the disabled-click callback, ignores double clicks and
 * press-and-hold, and keeps its Disabled look through pointer events.
 */
using UnityEngine;

/*------------------------------------------
 *
 * MUIButton
 *
 ------------------------------------------*/

[ExecuteInEditMode()]
public class MUIButton : MUIElement
{
    public bool GTExternalButton = false;
    
    /// <summary>
    /// Serialized so the disabled and toggled states set in the editor are applied in Awake.
    /// </summary>
    [SerializeField]
    protected bool isInDisabledState=false;
    [SerializeField]
    protected bool isToggledOn=false;
    public bool isToggle=false;
    
    public string buttonStyleName;
    
    public enum MUIButtonMode
    {
        Normal,
        Hover,
        Active,
        Disabled
    }
    
    /// <summary>
    /// Replacement payload that sets the click callback and the custom data in one Replace call.
    /// </summary>
    public class ButtonReplacementData
    {
        public MUICallback callback;
        public object callbackData;
        
        public ButtonReplacementData(MUICallback callbackIn, object callbackDataIn)
        {
            callback = callbackIn;
            callbackData = callbackDataIn;
		}
    }
    
    // Events
    private MUICallback		clickCallback;
    private MUICallback		disabledClickCallback;
    private MUIDragBeginCallback	dragBeginCallback;
    private MUIDragEndCallback 	dragEndCallback;
    private MUICallback		pressAndHoldCallback;
    private MUIMouseOverCallback mouseOverCallback;
    private MUIMouseLeaveCallback mouseLeaveCallback;
    private MUIMouseDownCallback mouseDownCallback;
    private MUIMouseUpCallback mouseUpCallback;
    private MUICallback doubleClickCallback;
    private MUIMouseHoldCallback mouseHoldCallback;
    
    /// <summary>
    /// False until the first CheckButtonMode, so that first check updates the visuals even when the
    /// mode is still Normal.
    /// </summary>
    private      bool                 modeIsSet       = false;
    private      MUIButtonMode    lastButtonMode  = MUIButtonMode.Normal;
    private      bool                 lastToggledOn   = false;
    protected MUIButtonMode buttonMode = MUIButtonMode.Normal;
    
    // One optional frame renderer per MUIButtonMode.
    public Renderer[] frame = new Renderer[4];
    // The mouse is over this button.
    protected bool current = false;
    // Pressed now, and pressed last frame.
    protected bool _down = false;
    protected bool wasDown = false;
    // How long a press must last to count as press-and-hold; below zero uses MUISystem.pressAndHoldTime.
    internal float pressAndHoldTime = -1f;

    public virtual void Awake()
    {
        // The starting mode comes from the serialized disabled flag; CheckButtonMode then updates
        // the visuals because modeIsSet is still false.
        buttonMode = isInDisabledState ? MUIButtonMode.Disabled : MUIButtonMode.Normal;
        CheckButtonMode();
    }
    
    #region Public Button Methods
    
    /// <summary>
    /// Simulates a click by the user.
    /// </summary>
    public void SimulateClick()
    {
        HandleClick();
    }

    /// <summary>
    /// Subclasses that change how the button looks do so in UpdateButtonMode, which this reaches
    /// only when something changed.
    /// </summary>
    public virtual void SetButtonMode(MUIButtonMode mode)
    {
        buttonMode = mode;
        CheckButtonMode();
    }
    #endregion
    
    private void CheckButtonMode()
    {
        // Example: going from Normal to Hover runs UpdateButtonMode once; a second Hover in a row
        // does nothing.
        if (!modeIsSet || buttonMode != lastButtonMode || isToggledOn != lastToggledOn)
        {
            modeIsSet = true;
            lastButtonMode = buttonMode;
            lastToggledOn = isToggledOn;
            UpdateButtonMode();
        }
    }
    
    protected virtual void UpdateButtonMode()
    {
        // Enables only frame[(int)buttonMode], e.g. index 1 for Hover, and disables the rest; null
        // slots are skipped, and the array must follow the MUIButtonMode order.
        for (int i = 0; i < frame.Length; i++)
        {
            if (frame[i] != null)
                frame[i].enabled = i == (int)buttonMode;
        }
    }
    
    #region Input from MUISystem
    
    private void SetPointerMode()
    {
        // Pressed wins over hover; a disabled button keeps its mode, so pointer events cannot lift
        // it out of Disabled.
        if (!isInDisabledState)
            SetButtonMode(_down ? MUIButtonMode.Active : current ? MUIButtonMode.Hover : MUIButtonMode.Normal);
    }
    
    public override void HandleClick()
    {
        if (isInDisabledState)
        {
            disabledClickCallback?.Invoke(this);
            return;
        }
        if (isToggle)
            SetOn(!isToggledOn);
        clickCallback?.Invoke(this);
    }
    
    public override void HandleDoubleClick()
    {
        if (!isInDisabledState) doubleClickCallback?.Invoke(this);
    }
    
    public override void HandlePressAndHold()
    {
        if (!isInDisabledState) pressAndHoldCallback?.Invoke(this);
    }
    
    public override void HandleMouseOver()
    {
        current = true;
        SetPointerMode();
        mouseOverCallback?.Invoke(this);
    }
    
    public override void HandleMouseLeave()
    {
        current = false;
        SetPointerMode();
        mouseLeaveCallback?.Invoke(this);
    }
    
    public override void HandleMouseDown()
    {
        _down = true;
        SetPointerMode();
        mouseDownCallback?.Invoke(this);
    }
    
    public override void HandleMouseUp()
    {
        _down = false;
        SetPointerMode();
        mouseUpCallback?.Invoke(this);
    }
    
    public override void HandleMouseHold()
    {
        mouseHoldCallback?.Invoke(this);
    }
    
    public override void HandleDragBegin()
    {
        dragBeginCallback?.Invoke(this);
    }
    
    public override void HandleDragEnd()
    {
        dragEndCallback?.Invoke(this);
    }
    
    #endregion
    
    #region Callback Handlers
    
    public void SetClickCallback(MUICallback callback)
    {
        clickCallback = callback;
    }
    
    public void SetDisabledClickCallback(MUICallback callback)
    {
        disabledClickCallback = callback;
    }

    public void SetDoubleClickCallback(MUICallback callback)
    {
        doubleClickCallback = callback;
    }
    
    public void SetDragBeginCallback(MUIDragBeginCallback callback)
    {
        dragBeginCallback = callback;
    }
    
    public void SetDragEndCallback(MUIDragEndCallback callback)
    {
        dragEndCallback = callback;
    }
    
    public void SetPressAndHoldCallback(MUICallback callback)
    {
        pressAndHoldCallback = callback;
    }
    
    public void SetMouseOverCallback(MUIMouseOverCallback callback)
    {
        mouseOverCallback = callback;
    }
    
    public void SetMouseLeaveCallback(MUIMouseLeaveCallback callback)
    {
        mouseLeaveCallback = callback;
    }
    
    public void SetMouseHoldCallback(MUIMouseHoldCallback callback)
    {
        mouseHoldCallback = callback;
    }
    
    public void SetMouseDownCallback(MUIMouseDownCallback callback)
    {
        mouseDownCallback = callback;
    }
    
    public void SetMouseUpCallback(MUIMouseUpCallback callback)
    {
        mouseUpCallback = callback;
    }
    
    public void SetPressAndHoldTime(float time)
    {
        pressAndHoldTime = time;
    }

    #endregion
    
    public override void Replace(string keyIn, object replacement)
    {
        // Only replacements addressed to this button's replacementKey apply, and payload types not
        // handled below are ignored.
        if (keyIn != replacementKey)
            return;
        if (replacement is MUICallback)
            SetClickCallback((MUICallback)replacement);
        else if (replacement is ButtonReplacementData)
        {
            ButtonReplacementData data = (ButtonReplacementData)replacement;
            SetClickCallback(data.callback);
            SetCustomData(data.callbackData);
        }
        else if (replacement is bool)
            SetDisabled((bool)replacement);
    }
    
    public void SetOn( bool value )
    {
        // Changes the toggle without running any click callback; CheckButtonMode refreshes the
        // visuals only when this differs from the last shown state.
        isToggledOn = value;
        CheckButtonMode();
    }
    
    public void SetDisabled( bool value )
    {
        isInDisabledState = value;
        // Also sets the MUIElement state, so code reading state sees Disabled.
        elementState = value ? State.Disabled : State.Visible;
        // Re-enabling always returns to Normal, even under the pointer, until the next pointer
        // event sets the mode again.
        SetButtonMode(value ? MUIButtonMode.Disabled : MUIButtonMode.Normal);
	}
}
