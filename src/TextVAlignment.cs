// Vertical placement of bitmap text inside its box.
public enum TextVAlignment
{
	Top,
	Middle,
	Bottom
}
