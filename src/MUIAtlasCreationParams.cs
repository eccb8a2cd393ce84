/*
 * Settings for packing textures into atlases: maximum atlas size, compression choices, padding,
 * and switches for shrinking the atlas and skipping the alpha-zero step.
 */
using UnityEngine;

[System.Serializable]
public class MUIAtlasCreationParams
{
    public int maxAtlasWidth;
    public int maxAtlasHeight;
    
    //overrides useCompression
    public bool noCompression;
    public bool opaqueBlockCompression;
    public bool reduceSizeIfPossible;
    public bool skipAlphaZeroOptimization;
    public int padding;

    public MUIAtlasCreationParams()
    {
    }
}
