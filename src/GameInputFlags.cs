/// <summary>
/// The gestures GameInputManager saw this frame.
/// </summary>
[System.Flags]
public enum GameInputFlags
{
	Tap = 1,
	TapMove = 2,
	Swipe = 4,
	ThreeFingerTap = 8
}
