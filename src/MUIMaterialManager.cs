/*
 * Shares materials between UI sprites. GetMaterial returns one material for each distinct
 * MUISpriteMaterialDesc, copied from a base material chosen by the text, gray and opaque flags,
 * and counts each request. ReleaseMaterial lowers the count and destroys the material once it
 * reaches zero, so every GetMaterial needs one matching ReleaseMaterial. The base shaders are
 * looked up on first use.
 */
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
        materials = new Dictionary<MUISpriteMaterialDesc, MUIMaterialPtr>();
        spriteMaterial = new Material(Shader.Find("MUI/Sprite"));
        opaqueSpriteMaterial = new Material(Shader.Find("MUI/Sprite Opaque"));
        graySpriteMaterial = new Material(Shader.Find("MUI/Sprite Gray"));
        opaqueGraySpriteMaterial = new Material(Shader.Find("MUI/Sprite Opaque Gray"));
        textMaterial = new Material(Shader.Find("MUI/Distance Field Text"));
        initialized = true;
    }
    
    public static Material GetMaterial(MUISpriteMaterialDesc matDesc)
    {
        if (!initialized)
            Initialize();
        MUIMaterialPtr ptr;
        // Keys match by value through MUISpriteMaterialDesc.Equals, so a fresh descriptor with the
        // same fields finds the existing material.
        if (!materials.TryGetValue(matDesc, out ptr))
        {
            Material baseMaterial = matDesc.isText ? textMaterial
                : matDesc.isGray ? (matDesc.isOpaque ? opaqueGraySpriteMaterial : graySpriteMaterial)
                : (matDesc.isOpaque ? opaqueSpriteMaterial : spriteMaterial);
            Material material = new Material(baseMaterial);
            material.mainTexture = matDesc.mainTexture;
            ptr = new MUIMaterialPtr(material);
            materials.Add(matDesc, ptr);
        }
        ptr.refCount++;
        return ptr.material;
    }
    
    public static void ReleaseMaterial(MUISpriteMaterialDesc matDesc)
    {
        MUIMaterialPtr ptr;
        // Releasing a descriptor that was never requested, or releasing before any GetMaterial,
        // does nothing.
        if (materials != null && materials.TryGetValue(matDesc, out ptr) && --ptr.refCount <= 0)
        {
            Object.Destroy(ptr.material);
            materials.Remove(matDesc);
        }
	}
}
