/*
 * Kind of build recorded in GeneratedBuildData.type.
 */
public enum BuildMode
{
	Debug,
	Release
}
