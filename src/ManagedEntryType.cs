/// <summary>
/// A kind of managed data asset; ManagedEntry.AssetLabel prefixes asset names with it.
/// </summary>
public enum ManagedEntryType
{
	PROGRESSION
}
