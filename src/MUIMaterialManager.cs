using UnityEngine;
using System.Collections.Generic;

public static class MUIMaterialManager
{
    private static Dictionary<MUISpriteMaterialDesc, MUIMaterialPtr> materials = null;
    
    //Normal sprite materials
    private static Material spriteMaterial, opaqueSpriteMaterial;
    //Grayscale sprite materials
    private static Material graySpriteMaterial, opaqueGraySpriteMaterial;
    
    private static Material textMaterial;
    
    private static bool initialized = false;
    
    public static void Initialize()
    {
    }
    
    public static void ReleaseMaterial(MUISpriteMaterialDesc matDesc)
    {
	}
}
