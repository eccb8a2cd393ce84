/// <summary>
/// Static holders for a remote version number and a Unity version string.
/// </summary>
public class GeneratedRemoteVersion
{
	public static int version = 0;
	public static string unityVersion;
}
