/// <summary>
/// One scoring step of the current game.
/// </summary>
public class GameProgress
{
	public int score;
	public int multiplier;
	public int cash;
	public int gold;
	public int xp;
	public bool bailed;
	public bool finished;

	/// <summary>
	/// Stores each argument unchanged in the field of the same name, in parameter order; nothing is
	/// checked, so zero or negative amounts are kept as given.
	/// </summary>
	public GameProgress(int score, int multiplier, int cash, int gold, int xp, bool bailed, bool finished)
	{
		this.score = score;
		this.multiplier = multiplier;
		this.cash = cash;
		this.gold = gold;
		this.xp = xp;
		this.bailed = bailed;
		this.finished = finished;
	}
}
