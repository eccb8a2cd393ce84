/// <summary>
/// The tricks a skater can land (the flip triggers of the animator).
/// </summary>
public enum TrickName
{
	Ollie,
	KickFlip,
	HeelFlip,
	PopShuvIt,
	HardFlip,
	Varial
}
