using UnityEngine;

/// <summary>
/// Switches the MUIImage on this object between named looks ("kits"), one texture asset each.
/// </summary>
[RequireComponent(typeof(MUIImage))]
public class MUIKitSelector : MonoBehaviour
{
	public MUITextureAsset[] kits = new MUITextureAsset[0];

	public void SelectKitByName(string kitName)
	{
		foreach (MUITextureAsset kit in kits)
		{
			if (kit != null && kit.name == kitName)
			{
				GetComponent<MUIImage>().SetImageTexture(kit);
				return;
			}
		}
	}
}
