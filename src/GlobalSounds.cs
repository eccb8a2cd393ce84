/*
 * Static names for sound events in groups: pulse, tile, UI, mining, bounce, kiln and forge, plus a
 * few others. Each one is declared static readonly on the class.
 */
using UnityEngine;


public class GlobalSounds : MonoBehaviour
{   
	/// <summary>
	/// Every name is initialised to null, and this class has no static constructor, so each field
	/// stays null.
	/// </summary>
	public static readonly string PULSE = null;
	public static readonly string PULSE_OUT_OF_RANGE = null;
	public static readonly string PULSE_BREAK = null;
	public static readonly string PULSE_HIT = null;
	public static readonly string PULSE_PUSH = null;
	public static readonly string RESPAWN = null;
	public static readonly string SHAPE_COMPLETE = null;
	public static readonly string FORMATION_ACTIVATED = null;
	public static readonly string TILE_SNAP = null;
	public static readonly string TILE_SELECT = null;
	public static readonly string TILE_DESELECT = null;
	public static readonly string TILE_ROTATE = null;
	public static readonly string PATTERN_DROP = null;
	public static readonly string PLACEMENT_FAILURE = null;
	public static readonly string SHAPE_VANISH = null;
	public static readonly string UI_SELECT = null;
	public static readonly string UI_CANCEL = null;
	public static readonly string UI_TRAY_SLIDE = null;
	public static readonly string PRYBAR_BREAK = null;
	public static readonly string TRASHCAN = null;
	public static readonly string GENERIC_BUTTON = null;
	public static readonly string SFX_SLIDER_CLICK = null;
	public static readonly string MUSIC_SLIDER_CLICK = null;
	public static readonly string MINING_FAIL = null;
	public static readonly string BREAK_TILE_BODY = null;
	public static readonly string BOUNCE = null;
	public static readonly string OUT_OF_SUBSTANCE = null;
	
	/// <summary>
	/// The kiln and forge groups each declare the same five events in the same order: stoke, fire
	/// loop, cook start, cook done and collect.
	/// </summary>
	public static readonly string KILN_STOKE = null;
	public static readonly string KILN_FIRELOOP  = null;
	public static readonly string KILN_COOK_START  = null;
	public static readonly string KILN_COOK_DONE  = null;
	public static readonly string KILN_COLLECT  = null;
	
	public static readonly string FORGE_STOKE = null;
	public static readonly string FORGE_FIRELOOP  = null;
	public static readonly string FORGE_COOK_START  = null;
	public static readonly string FORGE_COOK_DONE  = null;
	public static readonly string FORGE_COLLECT  = null;
}
