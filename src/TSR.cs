/*
 * A serializable asset holding one local position, scale and rotation; AnimMirrorData names each
 * one after the transform it was taken from.
 */
using UnityEngine;

[System.Serializable]
public partial class TSR : ScriptableObject
{
	public Vector3 pos;
	public Vector3 scl;
	public Quaternion rot;

	public TSR()
	{
	}

    public TSR(Vector3 position, Vector3 scale, Quaternion rotation)
   {
      pos = position;
      scl = scale   ;
      rot = rotation;
   }
}
