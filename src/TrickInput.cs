/*
 * Serializable definition of one kind of trick input. It holds a name, a prefab, an input type, a
 * difficulty and a direction. It also holds one effect prefab and one audio clip for each timing
 * result (early, sweet, good, missed), plus a loop clip and a general clip.
 */
using UnityEngine;

[System.Serializable]
public class TrickInput : ManagedEntry
{
	[DefaultNameField]
	public string name;
	[RequireType( typeof( Transform ) )]
	public AssetManagerRef prefab;
	
	public TrickInputType inputType;
	public TrickLineDifficulty difficulty;
	public TrickInputDirection direction;
	
	/// <summary>
	/// RequireType restricts each effect reference to a Transform asset; the audio references below
	/// are restricted to AudioClip.
	/// </summary>
	[RequireType( typeof( Transform ) )]
	public AssetManagerRef fxPrefab_Early;
	
	[RequireType( typeof( Transform ) )]
	public AssetManagerRef fxPrefab_Sweet;
	
	[RequireType( typeof( Transform ) )]
	public AssetManagerRef fxPrefab_Good;
	
	[RequireType( typeof( Transform ) )]
	public AssetManagerRef fxPrefab_Missed;
	
	[RequireType( typeof( AudioClip ) )]
	public AssetManagerRef audioClip_early;
	
	[RequireType( typeof( AudioClip ) )]
	public AssetManagerRef audioClip_good;
	
	[RequireType( typeof( AudioClip ) )]
	public AssetManagerRef audioClip_sweet;
	
	[RequireType( typeof( AudioClip ) )]
	public AssetManagerRef audioClip_missed;
	
	[RequireType( typeof( AudioClip ) )]
	public AssetManagerRef audioClip_loop;
	
	[RequireType( typeof( AudioClip ) )]
	public AssetManagerRef audioClip;
}
