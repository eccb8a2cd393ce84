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
}
