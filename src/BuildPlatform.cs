/*
 * Platform a BuildSetting is made for; BuildCurrent.platform names the running one.
 */
public enum BuildPlatform
{
	IOS,
	Android,
	Standalone
}
