/// <summary>
/// The bonus a completed deck collection gives; its strength per level is TuningData ColBonus_[bonus]_[0..5].
/// </summary>
public enum CollectionBonus
{
	DisableBails,
	AutoPlay,
	Cash,
	Score,
	TuneUp,
	Energy
}
