/*
 * Serializable trick line: the animation and scene it plays, its play speed (default 1), an icon,
 * a localized name and its timed inputs.
 */
using UnityEngine;

[System.Serializable]
public class TrickLine : ManagedEntry
{
	public string anim;
	public string scene;
	public float playSpeed = 1.0f;
	
	[RequireType( typeof( Texture2D ) )]
	public AssetManagerRef icon;
	
	[RequireType( typeof( LocalizedStringEntry ) )]
	public ManagedEntryRef name;
	
	public TrickLineInputData[] inputs;
}
