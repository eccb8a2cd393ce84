/// <summary>
/// The gesture a trick input asks for (the board stats rate tap, hold and the swipes up and down).
/// </summary>
public enum TrickInputType
{
	Tap,
	Hold,
	Swipe
}
