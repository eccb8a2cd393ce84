/*
 * The axis a bone's position or rotation is flipped along when an animation is mirrored onto the
 * opposite side; FLIP_AXIS_NONE leaves it unchanged.
 */
public enum FlipAxis
{
	FLIP_AXIS_NONE = 0,
	FLIP_AXIS_X,
	FLIP_AXIS_Y,
	FLIP_AXIS_Z
}
