/// <summary>
/// The kind of game being played; the results screen starts the next game of the same kind.
/// </summary>
public enum GameMode
{
	EVENT,
	GRIND,
	TIMEATTACK,
	CASH
}
