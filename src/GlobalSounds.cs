/*
 * Static names for sound events in groups: pulse, tile, UI, mining, bounce, kiln and forge, plus a
 * few others. Each one is declared static readonly on the class.
 */
using UnityEngine;


public class GlobalSounds : MonoBehaviour
{   
	public static readonly string PULSE = "PULSE";
	public static readonly string PULSE_OUT_OF_RANGE = "PULSE_OUT_OF_RANGE";
	public static readonly string PULSE_BREAK = "PULSE_BREAK";
	public static readonly string PULSE_HIT = "PULSE_HIT";
	public static readonly string PULSE_PUSH = "PULSE_PUSH";
	public static readonly string RESPAWN = "RESPAWN";
	public static readonly string SHAPE_COMPLETE = "SHAPE_COMPLETE";
	public static readonly string FORMATION_ACTIVATED = "FORMATION_ACTIVATED";
	public static readonly string TILE_SNAP = "TILE_SNAP";
	public static readonly string TILE_SELECT = "TILE_SELECT";
	public static readonly string TILE_DESELECT = "TILE_DESELECT";
	public static readonly string TILE_ROTATE = "TILE_ROTATE";
	public static readonly string PATTERN_DROP = "PATTERN_DROP";
	public static readonly string PLACEMENT_FAILURE = "PLACEMENT_FAILURE";
	public static readonly string SHAPE_VANISH = "SHAPE_VANISH";
	public static readonly string UI_SELECT = "UI_SELECT";
	public static readonly string UI_CANCEL = "UI_CANCEL";
	public static readonly string UI_TRAY_SLIDE = "UI_TRAY_SLIDE";
	public static readonly string PRYBAR_BREAK = "PRYBAR_BREAK";
	public static readonly string TRASHCAN = "TRASHCAN";
	public static readonly string GENERIC_BUTTON = "GENERIC_BUTTON";
	public static readonly string SFX_SLIDER_CLICK = "SFX_SLIDER_CLICK";
	public static readonly string MUSIC_SLIDER_CLICK = "MUSIC_SLIDER_CLICK";
	public static readonly string MINING_FAIL = "MINING_FAIL";
	public static readonly string BREAK_TILE_BODY = "BREAK_TILE_BODY";
	public static readonly string BOUNCE = "BOUNCE";
	public static readonly string OUT_OF_SUBSTANCE = "OUT_OF_SUBSTANCE";
	
	/// <summary>
	/// The kiln and forge groups each declare the same five events in the same order: stoke, fire
	/// loop, cook start, cook done and collect.
	/// </summary>
	public static readonly string KILN_STOKE = "KILN_STOKE";
	public static readonly string KILN_FIRELOOP  = "KILN_FIRELOOP";
	public static readonly string KILN_COOK_START  = "KILN_COOK_START";
	public static readonly string KILN_COOK_DONE  = "KILN_COOK_DONE";
	public static readonly string KILN_COLLECT  = "KILN_COLLECT";
	
	public static readonly string FORGE_STOKE = "FORGE_STOKE";
	public static readonly string FORGE_FIRELOOP  = "FORGE_FIRELOOP";
	public static readonly string FORGE_COOK_START  = "FORGE_COOK_START";
	public static readonly string FORGE_COOK_DONE  = "FORGE_COOK_DONE";
	public static readonly string FORGE_COLLECT  = "FORGE_COLLECT";
}
