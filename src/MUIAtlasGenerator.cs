/*
 * Holds atlas packing settings (compression, maximum width and height, default padding) and a list
 * of textures. The layout and atlas methods report their results through out parameters, and
 * GenerateAtlasLayout_Full and CreateAtlas set these to null; the constructor and the other
 * methods leave every field at its default.
 */
using System.Collections.Generic;

using Object = UnityEngine.Object;

using UnityEngine;

public class MUIAtlasGenerator
{
    public bool useCompression;
    public int maxAtlasWidth;
    public int maxAtlasHeight;
    
    public int defaultPadding;
    
    private bool skipAlphaZeroOptimization;
    private bool reduceAtlasSizeWherePossible;
    
    private List<Texture2D> newTextures;

    public MUIAtlasGenerator( MUIAtlasCreationParams atlasParams )
    {
    }

    public void RegisterTexture( Texture2D texture )
    {
    }
    
    public void UnregisterTextures( Texture2D[] textures )
    {
    }
    
    /// <summary>
    /// Reports three lists through out parameters, all of which come back null here.
    /// </summary>
    private void GenerateAtlasLayout_Full( out List< List< int > > atlases, out List< List< Rect > > newTexLocations, out List< MUIAtlasTextureNode > atlasNodes )
    {
        atlases = null;
        newTexLocations = null;
        atlasNodes = null;
    }
    
    // This generates an atlas layout of the given size
    private void GenerateAtlasLayout( bool[] processedTextures, List< List< int > > atlases, List< List< Rect > > newTexLocations, List< MUIAtlasTextureNode > atlasNodes, int atlasWidth, int atlasHeight )
    {
    }
    
    private void SortBySize( List< Texture2D > textures )
    {
    }
    
    private void CreateAtlas( MUIAtlasTextureNode rootNode, List< Texture2D > textures, List< Rect > newLocations, out Texture2D atlas )
    {
        atlas = null;
    }

    private void UnloadOriginalTextures()
    {
    }
}
