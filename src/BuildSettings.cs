/// <summary>
/// A serializable catalog entry for one build target. It links to a synchronized build entry and
/// carries the platform, executable and build names, store identifiers and version numbers,
/// per-service keys and ids, remote sync and bundle URLs, icon textures at five sizes, device
/// requirements and build switches. BuildDataSettings wraps an array of these entries.
/// </summary>
[System.Serializable]
public class BuildSetting : ManagedEntry
{
    /// <summary>
    /// Refers by id to a SynchedBuildData entry, as RequireType marks.
    /// </summary>
    [RequireType(typeof(SynchedBuildData))] public ManagedEntryRef synchedBuild;
    public BuildPlatform platform;
    public string executableName;

    public string buildName;

    public string steamId;
    public string apsalarKey;
    public string apsalarSecret;
    public string applifierId;
    public string bundleIdentifier;
    public string bundleVersion;
    public string chartboostAppID;
    public string chartboostSignature;
    public int AndroidBundleVersionCode;
    public string AndroidPublicKey;
    public string remoteSyncURL;
    public string remoteBundleURL;
    public string DisplayAppName;
    /// <summary>
    /// The icon textures are stored unlinked: each carries a guid and a type name, and its object
    /// is not serialized with the entry.
    /// </summary>
    [RequireType(typeof(UnityEngine.Texture2D))]
    public AssetStorageEntryUnlinked TexturePath144;
    [RequireType(typeof(UnityEngine.Texture2D))]
    public AssetStorageEntryUnlinked TexturePath114;
    [RequireType(typeof(UnityEngine.Texture2D))]
    public AssetStorageEntryUnlinked TexturePath72;
    [RequireType(typeof(UnityEngine.Texture2D))]
    public AssetStorageEntryUnlinked TexturePath57;
    [RequireType(typeof(UnityEngine.Texture2D))]
    public AssetStorageEntryUnlinked TexturePath48;
    public string playerIO;
    public string FacebookAppID;
    public string FacebookPageID;
    public string tapJoyAppID;
    public string tapJoyAppSecretKey;
    public bool tapjoyUseVideoAds;
    public string twitterConsumerKey;
    public string twitterConsumerSecret;
    public string urbanAirShipAppKey;
    public string urbanAirShipAppSecret;
    public string googleCloudMessengingId;
    public string AdXClientId;
    public string AppleItunesId;
    public bool gyroscopeRequired;
    public bool frontFacingCameraRequired;
    public bool locationServicesRequired;
    public string fuseAPIKeyRelease;
    public string fuseAPIKeyDebug;
    public string debugLocalyticsID;
    public string localyticsID;
    public string googleID;
    public string googleDomainName;
    public string receiptVerifierDev;
    public string receiptVerifierProd;
    public bool amazonIAP;
    public bool createArchive;
}

[System.Serializable]
public class BuildDataSettings
{
    public BuildSetting[] entries;
}
