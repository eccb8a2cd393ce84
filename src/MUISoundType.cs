// Which default UI sound an element plays when it has no sound of its own.
public enum MUISoundType
{
	SoundTypeNone,
	SoundTypeClickButton
}
