/// <summary>
/// The progressions a player plays through, one per area (assets Progression_[name]_NonVIP).
/// </summary>
public enum Progression
{
	Skatepark,
	Downtown,
	Beach
}
