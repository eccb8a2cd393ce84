using UnityEngine;

/// <summary>
/// The boosts on sale (boostPurchaseData, set in the scene).
/// </summary>
public class BoostManager : MonoBehaviour
{
	public static BoostManager Instance;
	public PurchasableCountEntryData boostPurchaseData;

	void Awake()
	{
		Instance = this;
	}
}
