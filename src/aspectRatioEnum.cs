/*
 * The screen aspect ratios a SelectedCameraView preview can take.
 */
public enum aspectRatioEnum
{
	FourByThree,
	SixteenByNine,
	SixteenByTen
}
