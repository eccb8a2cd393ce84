/// <summary>
/// Where a real-money purchase stands (PurchaseManager.state).
/// </summary>
public enum PurchaseState
{
	Idle,
	GettingInfo,
	Purchasing,
	Restoring
}
