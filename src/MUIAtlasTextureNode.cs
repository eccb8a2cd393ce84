/*
 * Node of an atlas layout: a rectangle with optional child nodes and a texture, plus padding
 * values; both constructors leave every field at its default.
 */
using UnityEngine;

public class MUIAtlasTextureNode
{
    public int defaultPadding;

    public Rect rect;
    public MUIAtlasTextureNode[] children;
    private Rect rectWithPadding;
    
    public Texture texture;
    
    private int paddedWidth;
    private int paddedHeight;

    private MUIAtlasTextureNode( int padding )
    {
    }
    
    public MUIAtlasTextureNode( int padding, Rect rect )
    {
    }
}
