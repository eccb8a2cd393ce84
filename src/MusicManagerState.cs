/*
 * The states MusicManager moves through: silent, fading a clip in, playing it, fading it out.
 */
public enum MusicManagerState
{
	DORMANT,
	FADE_IN,
	PLAYING,
	FADE_OUT,
}
