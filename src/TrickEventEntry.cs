/*
 * Holds a trick event: localized name, energy cost, default difficulty, score and reward, icon,
 * sponsor, trick line, and the progression rules to set on a win or a loss.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414
[Serializable]
public class TrickEventEntry : ManagedEntry
{
	[RequireType(typeof(LocalizedStringEntry))]
	[DefaultNameField]
	public ManagedEntryRef name;	
	public int energy_cost;
	
	public TrickLineDifficulty default_difficulty;
	public int default_score = 0;
	public int default_reward = 0;

	/// <summary>
	/// Internal, so it is not serialized with the event data.
	/// </summary>
	internal bool rewardIsBaseCurrency = false;
	
	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef icon;
	
	[RequireType(typeof(ManufacturerEntry))]	
	public ManagedEntryRef sponsor;
	
	[RequireType(typeof(TrickLine))]
	public ManagedEntryRef trickLine;
	
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef ruleToSet_win;
	[RequireType(typeof(ProgressionEntry))]
	public ManagedEntryRef ruleToSet_lose;
	
}
#pragma warning restore 219, 414
