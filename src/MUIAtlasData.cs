using UnityEngine;

public class MUIAtlasData : ScriptableObject
{
    public string[] textureNames;
    
    // Set of atlases, each containing a set of textures
    public string[] atlases;
    public Rect[] textureCoordinates;
}
