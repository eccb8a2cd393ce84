/*
 * Holds the progression rules, a cash payout for the free map, and the tricks to land.
 */
using System;

#pragma warning disable 219, 414
[Serializable]
public class ProgressionData : ManagedEntry
{
	public ProgressionEntry[] entries;
	public CashPayout freeMapPayout;
	public TrickName[] tricksToLand;
}
