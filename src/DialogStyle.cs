/// <summary>
/// The button layout of a popup dialog.
/// </summary>
public enum DialogStyle
{
	TwoButtons
}
