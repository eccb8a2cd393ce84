using UnityEngine;

[RequireComponent (typeof(MUIImage))]
[RequireComponent (typeof(MUISpriteBounds))]
public class MUISimpleButton : MUIButton
{
    public MUISimpleButtonStyle simpleButtonStyle;
    public MUIImage muiimage=null;
    
    private void RefreshMUIImage()
    {
    }
    
    private void SetSoundEvents()
    {
	}
	
	// Style specific initialization
    public override void Start()
	{
	}
	
    protected override void UpdateButtonMode()
	{
	}
}
