using System.Collections.Generic;

/// <summary>
/// The xp of each sticker the player owns; -1 for a sticker not owned.
/// </summary>
public class StickerManager
{
	Dictionary<int, int> stickerXP = new Dictionary<int, int>();

	public int GetStickerXP(int id)
	{
		int xp;
		return stickerXP.TryGetValue(id, out xp) ? xp : -1;
	}

	public void SetStickerXP(int id, int xp)
	{
		stickerXP[id] = xp;
	}
}
