/// <summary>
/// Serializable per-platform build settings: a shared display name, one subclass per platform, and
/// AutobuildData, which holds an array of each kind under a project name.
/// </summary>
[System.Serializable]
public class AutobuildSettings
{
    public string displayName;
}

[System.Serializable]
public class iOSAutobuildSettings : AutobuildSettings
{
    /// <summary>
    /// Only the iOS settings add fields: the bundle and provisioning profile identifiers, an FTP
    /// target, and distribution tokens.
    /// </summary>
    public string bundleId;
    public string profileDescription;
    public string profileName;
    public string FTP;
    public string testFlightTeamToken;
    public string testFlightAPIToken;
    public string testFlightDistribution;
}

[System.Serializable]
public class AndroidAutobuildSettings : AutobuildSettings
{
}

[System.Serializable]
public class WebPlayerAutobuildSettings : AutobuildSettings
{
}

[System.Serializable]
public class AutobuildData
{
    public string projectName;
    public AndroidAutobuildSettings[] androidSettings;
    public iOSAutobuildSettings[] iOSSettings;
    public WebPlayerAutobuildSettings[] webPlayerSettings;
}
