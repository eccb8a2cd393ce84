/// <summary>
/// How long a board takes to deliver; one step per TuningData Time_ToDeliverT1..T5 / Price_ToDeliverT1..T5.
/// </summary>
public enum DeliveryTime
{
	T1,
	T2,
	T3,
	T4,
	T5
}
