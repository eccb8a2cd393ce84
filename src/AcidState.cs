/// <summary>
/// The stage AcidManager is in.
/// </summary>
public enum AcidState
{
	INTRO
}
