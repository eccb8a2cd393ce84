/// <summary>
/// The direction a trick input asks the player to swipe.
/// </summary>
public enum TrickInputDirection
{
	Up,
	Down,
	Left,
	Right
}
