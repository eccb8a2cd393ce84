// The edge a progress bar fills from: left to right, right to left, bottom to top, top to bottom.
public enum ProgressBarDirection
{
	LtoR,
	RtoL,
	BtoT,
	TtoB
}
