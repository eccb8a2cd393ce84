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
        mainTexture = mainTex;
        this.isOpaque = isOpaque;
	}

    public MUISpriteMaterialDesc(Texture2D mainTex, bool isOpaque, bool isGray) : this(mainTex, isOpaque)
    {
        this.isGray = isGray;
	}
	
    public MUISpriteMaterialDesc( Texture2D mainTexture, Texture2D ctrlTexture, float alphaMin, float alphaMax, float outlineMin, float outlineMax, Color color, Color outlineColor )
    {
        this.mainTexture = mainTexture;
        this.ctrlTexture = ctrlTexture;
        isText = true;
        distFieldAlphaMin = alphaMin;
        distFieldAlphaMax = alphaMax;
        distFieldOutlineMin = outlineMin;
        distFieldOutlineMax = outlineMax;
	}

    public override bool Equals(object obj)
    {
        MUISpriteMaterialDesc d = obj as MUISpriteMaterialDesc;
        return d != null && d.mainTexture == mainTexture && d.ctrlTexture == ctrlTexture && d.isText == isText && d.isOpaque == isOpaque
            && d.isGray == isGray && d.distFieldAlphaMin == distFieldAlphaMin && d.distFieldAlphaMax == distFieldAlphaMax
            && d.distFieldOutlineMin == distFieldOutlineMin && d.distFieldOutlineMax == distFieldOutlineMax;
    }

    public override int GetHashCode()
    {
        return (mainTexture == null ? 0 : mainTexture.GetHashCode()) ^ (isOpaque ? 1 : 0) ^ (isGray ? 2 : 0) ^ (isText ? 4 : 0);
    }
}
