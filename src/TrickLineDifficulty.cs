/// <summary>
/// How hard a trick line is played; a line's inputs are flagged is_easy / is_medium / is_hard.
/// </summary>
public enum TrickLineDifficulty
{
	Easy,
	Medium,
	Hard
}
