/// <summary>
/// The kind of map the current game is played on (GameManager.mapType).
/// </summary>
public enum MapType
{
	Normal,
	Tournament,
	Ladder,
	Mechanic,
	MultiEvent,
	DailyEvent
}
