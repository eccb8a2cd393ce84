/*
 * One level step: its shown stats and its cash and gold upgrade price.
 */
using System;
#pragma warning disable 219, 414

[Serializable]
public class LevelProgressionValues
{
	public int level;
	public float stat_up;
	public float stat_down;
	public float stat_tap;
	public float stat_hold;
	public int cost_cash;
	public int cost_gold;
}
