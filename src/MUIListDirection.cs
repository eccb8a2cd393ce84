// The axis a list scrolls along or a slider moves along.
public enum MUIListDirection
{
	Horizontal,
	Vertical
}
