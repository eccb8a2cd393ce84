/*
 * A material paired with the count of holders that MUIMaterialManager tracks for it.
 */
using UnityEngine;

public class MUIMaterialPtr
{
    public Material material;
    public int refCount = 0;
    
    public MUIMaterialPtr(Material mat)
    {
        material = mat;
    }
}
