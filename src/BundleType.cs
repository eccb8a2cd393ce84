/*
 * What an asset bundle holds: assets to load, or a level.
 */
public enum BundleType
{
	Asset,
	Level
}
