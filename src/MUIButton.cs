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
    
    [SerializeField]
    protected bool isInDisabledState=false;
    [SerializeField]
    private bool isToggledOn=false;
    public bool isToggle=false;
    
    public string buttonStyleName;
    
    public enum MUIButtonMode
    {
        Normal,
        Hover,
        Active,
        Disabled
    }
    
    public class ButtonReplacementData
    {
        public MUICallback callback;
        public object callbackData;
        
        public ButtonReplacementData(MUICallback callbackIn, object callbackDataIn)
        {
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
    
    private      bool                 modeIsSet       = false;
    private      MUIButtonMode    lastButtonMode  = MUIButtonMode.Normal;
    private      bool                 lastToggledOn   = false;
    private MUIButtonMode buttonMode = MUIButtonMode.Normal;
    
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
    }
    
    #region Public Button Methods
    
    /// <summary>
    /// Simulates a click by the user.
    /// </summary>
    public void SimulateClick()
    {
    }

    public virtual void SetButtonMode(MUIButtonMode mode)
    {
    }
    #endregion
    
    private void CheckButtonMode()
    {
    }
    
    protected virtual void UpdateButtonMode()
    {
    }
    
    #region Callback Handlers
    
    public void SetClickCallback(MUICallback callback)
    {
    }
    
    public void SetDisabledClickCallback(MUICallback callback)
    {
    }

    public void SetDoubleClickCallback(MUICallback callback)
    {
    }
    
    public void SetDragBeginCallback(MUIDragBeginCallback callback)
    {
    }
    
    public void SetDragEndCallback(MUIDragEndCallback callback)
    {
    }
    
    public void SetPressAndHoldCallback(MUICallback callback)
    {
    }
    
    public void SetMouseOverCallback(MUIMouseOverCallback callback)
    {
    }
    
    public void SetMouseLeaveCallback(MUIMouseLeaveCallback callback)
    {
    }
    
    public void SetMouseHoldCallback(MUIMouseHoldCallback callback)
    {
    }
    
    public void SetMouseDownCallback(MUIMouseDownCallback callback)
    {
    }
    
    public void SetMouseUpCallback(MUIMouseUpCallback callback)
    {
    }
    
    public void SetPressAndHoldTime(float time)
    {
        pressAndHoldTime = time;
    }

    #endregion
    
    public override void Replace(string keyIn, object replacement)
    {
    }
    
    public void SetOn( bool value )
    {
    }
    
    public void SetDisabled( bool value )
    {
	}
}
