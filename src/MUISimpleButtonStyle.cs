using UnityEngine;

public class MUISimpleButtonStyle : ScriptableObject
{
    // Normal mode
    public MUITextureAsset Normal;
    
    // When mouse is over this button and it's visible to be clicked
    public MUITextureAsset Hover;
    
    // When buton is currently being pressed.
    public MUITextureAsset Active;
    
    // When button is currently disabled.
    public MUITextureAsset Disabled;
    

    // Toggles (that are ON) will use these textures.
    public MUITextureAsset ToggledOnNormal;
    public MUITextureAsset ToggledOnHover;
    public MUITextureAsset ToggledOnActive;
    public MUITextureAsset ToggledOnDisabled;
}
