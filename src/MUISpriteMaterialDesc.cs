using UnityEngine;

public class MUISpriteMaterialDesc 
{
	public Texture2D mainTexture;
	public Texture2D ctrlTexture;
    public bool isText = false;
	public bool isOpaque = false;
    /// <summary>
    /// For sprites to be greyscaled.  I'm keeping this seperate from MUIImage.isGray since this way we aren't greyscaling the whole list over, but rather creating a specific
    /// material for greyscale.  The major difference is that when the list is put into their list position, it doesn't have the greyscale material.
    /// Once it's specified greyscale is though, then the list entry gets placed in it's specific material and then the whole list is rebuilt with the greyscale material.
    /// </summary>
    public bool isGray = false;

    public float distFieldAlphaMin, distFieldAlphaMax;
    public float distFieldOutlineMin, distFieldOutlineMax;

    public MUISpriteMaterialDesc()
    {
    }

    public MUISpriteMaterialDesc(Texture2D mainTex, bool isOpaque)
    {
	}

    public MUISpriteMaterialDesc(Texture2D mainTex, bool isOpaque, bool isGray)
    {
	}
	
    public MUISpriteMaterialDesc( Texture2D mainTexture, Texture2D ctrlTexture, float alphaMin, float alphaMax, float outlineMin, float outlineMax, Color color, Color outlineColor )
    {
	}
}
