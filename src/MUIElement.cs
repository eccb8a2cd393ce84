using UnityEngine;

public class MUIElement : Replaceable
{
    [System.Flags]
    public enum MUIInputFlags
    {
        Clickable = 0x0001, // click, double click, mouse over, mouse leave, press and hold, mouse down, mouse up, mouse hold
        Draggable = 0x0002, // drag begin, drag end
    };
    
    public MUISoundType		soundType=MUISoundType.SoundTypeClickButton;
    public AudioClip		onClickSound=null;
    public AudioClip		onMouseOverSound=null;
    public string           onClickSoundEvent=null;
    public string           onMouseOverSoundEvent=null;
    
    // Flags specifying which kind of input this element should pay attention to.
    public MUIInputFlags inputFlags=MUIInputFlags.Clickable;
    
    public enum State
    {
        Visible,
        Invisible,
        Disabled
    }
    
    public State elementState=State.Visible;
    
    public State state
    {
        get { return elementState; }
    }
    
    // This element as a child in the MUI hierarchy; its muiparent is the nearest MUIElement above it.
    public MUIElement muichild
    {
        get { return this; }
    }
    
    public MUIElement muiparent
    {
        get { return transform.parent == null ? null : transform.parent.GetComponentInParent<MUIElement>(); }
    }
    
    // The element this one sits in, e.g. the menu or list holding a button.
    public MUIElement firstParent
    {
        get { return muiparent; }
    }
    
    // Input that MUISystem sends to the element under the mouse; each kind of element acts on the ones it takes.
    public virtual void HandleClick() {}
    public virtual void HandleDoubleClick() {}
    public virtual void HandlePressAndHold() {}
    public virtual void HandleMouseOver() {}
    public virtual void HandleMouseLeave() {}
    public virtual void HandleMouseDown() {}
    public virtual void HandleMouseUp() {}
    public virtual void HandleMouseHold() {}
    public virtual void HandleDragBegin() {}
    public virtual void HandleDragEnd() {}
    public virtual void HandleScrollWheel(float amount) {}
    
    // Closes the element: it is hidden until shown again.
    public void HandleClose()
    {
        gameObject.SetActive(false);
    }
}
