/*
 * A button that shows its state by swapping the texture of its MUIImage according to a
 * MUISimpleButtonStyle.
 */
using UnityEngine;

[RequireComponent (typeof(MUIImage))]
[RequireComponent (typeof(MUISpriteBounds))]
public class MUISimpleButton : MUIButton
{
    public MUISimpleButtonStyle simpleButtonStyle;
    public MUIImage muiimage=null;
    
    private void RefreshMUIImage()
    {
        if (muiimage == null)
            muiimage = GetComponent<MUIImage>();
    }
    
    private void SetSoundEvents()
    {
	}
	
	// Style specific initialization
    public override void Start()
	{
        UpdateButtonMode();
	}
	
    // The style's texture for the mode and toggle state, else its normal one.
    protected override void UpdateButtonMode()
	{
        base.UpdateButtonMode();
        RefreshMUIImage();
        if (simpleButtonStyle == null)
            return;
        MUISimpleButtonStyle s = simpleButtonStyle;
        MUITextureAsset[] textures = isToggledOn
            ? new MUITextureAsset[] { s.ToggledOnNormal, s.ToggledOnHover, s.ToggledOnActive, s.ToggledOnDisabled }
            : new MUITextureAsset[] { s.Normal, s.Hover, s.Active, s.Disabled };
        // Falls back to the Normal texture of the same toggle state, then to the untoggled Normal;
        // e.g. a toggled-on Hover with no ToggledOnHover uses ToggledOnNormal.
        MUITextureAsset texture = textures[(int)buttonMode] ?? textures[0] ?? s.Normal;
        // Reassigns only on change, since SetImageTexture takes the material again and triggers a
        // rebuild.
        if (texture != muiimage.textureAsset)
            muiimage.SetImageTexture(texture);
	}
}
