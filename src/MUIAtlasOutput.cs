/*
 * Plain data holder for arrays of textures and atlases together with per-texture indices and
 * rectangles.
 */
using UnityEngine;

public class MUIAtlasOutput
{
    public Texture2D[] textures;
    public Texture2D[] atlases;
    public int[] atlasPerTexture;
    public Rect[] texCoords;
}
