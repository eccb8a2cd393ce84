/// <summary>
/// How a screen pushed on UIManager's stack covers the ones below it.
/// </summary>
public enum ScreenStackType
{
	Fullscreen
}
