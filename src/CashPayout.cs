/// <summary>
/// What finishing a map pays: cash, gold and xp.
/// </summary>
[System.Serializable]
public class CashPayout
{
	public int cash;
	public int gold;
	public int xp;
}
