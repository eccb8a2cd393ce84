using System;
using System.Collections.Generic;
using UnityEngine;

public class FolderReferencer : ScriptableObject
{
	public List<UnityEngine.Object> dataList;
}

[Serializable]
public class AnalyticsSettingsDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public AnalyticsSettingsData data;
}

[Serializable]
public class AssetStorageDataUnlinkedWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public AssetStorageDataUnlinked data;
}

[Serializable]
public class AssetStorageDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public AssetStorageData data;
}

[Serializable]
public class AutobuildDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public AutobuildData data;
}

[Serializable]
public class BuildDataSettingsWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public BuildDataSettings data;
}

[Serializable]
public class BundleListWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public BundleList data;
}

[Serializable]
public class CommonLocalizedStringsWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public CommonLocalizedStrings data;
}

[Serializable]
public class EquipmentDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public EquipmentData data;
}


[Serializable]
public class EquippableItemDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	public EquippableItemData data;
}

[Serializable]
public class EquippableSkinDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public EquippableSkinData data;
}

[Serializable]
public class GenericItemDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public GenericItemData data;
}

[Serializable]
public class InventoryDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public InventoryData data;
}

[Serializable]
public class ListDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public ListData data;
}

[Serializable]
public class ListHeadingDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public ListHeadingData data;
}

[Serializable]
public class LocalizedStringDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	public LocalizedStringData data;
}

[Serializable]
public class MusicPlaylistDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public MusicPlaylistData data;
}

[Serializable]
public class SceneToBuildDataWrapper : ScriptableObject
{
    [HideInInspector]
    public string path;
    public SceneToBuildData data;
}

[Serializable]
public class SynchedBuildSettingsDataWrapper : ScriptableObject
{
	[HideInInspector]
	public string path;
	public SynchedBuildSettingsData data;
}

[Serializable]
public class RemoteSyncFolderRef
{
    public string path;
    public string guidString = "";

    public RemoteSyncFolderRef()
    {

    }

    public RemoteSyncFolderRef( string pathIn )
    {
        path = pathIn;
    }

    public static RemoteSyncFolderRef none
    {
        get { return new RemoteSyncFolderRef( "" ); }
    }
}

public class JsonFolder : FolderReferencer
{
	public const string JSON_ROOT_FOLDER = "Assets/Json";
    public const string REMOTE_SYNC_FOLDER = "Assets/Json/RemoteSync";
    public const string NON_SYNC_FOLDER = "Assets/Json/NonSync";
}

public class RemoteSyncVersion : ScriptableObject
{
    public static RemoteSyncVersion instance = null;

    public int svnRevision;
    public double oaDate;
}

public class JsonManager
{
    public static List<UnityEngine.Object> RemoteSyncData;

    private static bool isLoaded = false;
    public static void Load() {
        if (isLoaded) {
            return;
        }
        isLoaded = true;

        RemoteSyncData = new List<UnityEngine.Object>();

        if ( RemoteSyncVersion.instance == null ) {
            RemoteSyncVersion.instance = Resources.Load<RemoteSyncVersion>( "JsonConfig_RemoteSyncVersion" );
        }

        _JsonData = new Dictionary<string, object>();
        _ManagedEntriesDictionary = new Dictionary<Type, Dictionary<int, ManagedEntry>>();
    }

    public static void Clear() {
        if ( RemoteSyncData != null ) {
            RemoteSyncData.Clear();
            RemoteSyncData = null;
        }

        isLoaded = false;
    }

    internal static void PutJsonAssetInDictionary( UnityEngine.Object asset ) {
        _JsonData.Add( asset.GetType().ToString() + asset.name, asset );
    }

    private static Dictionary<string, object> _JsonData;

    public static Dictionary<Type, Dictionary<int, ManagedEntry>> _ManagedEntriesDictionary;

    // the entry with this id among the catalogued entries of type t or of a type derived from it
    public static ManagedEntry GetEntry( Type t, int id ) {
        Load();
        foreach ( KeyValuePair<Type, Dictionary<int, ManagedEntry>> pair in _ManagedEntriesDictionary ) {
            ManagedEntry e;
            if ( t.IsAssignableFrom( pair.Key ) && pair.Value.TryGetValue( id.GetHashCode(), out e ) ) {
                return e;
            }
        }
        return null;
    }

    public static void CatalogEntry( Type type, ManagedEntry e ) {
        _CatalogEntry( type, e ); ;
    }

    private static void _CatalogEntry( Type type, ManagedEntry e ) {
        Dictionary<int, ManagedEntry> dict;
        if ( _ManagedEntriesDictionary.ContainsKey( type ) ) {
            dict = _ManagedEntriesDictionary[ type ];
        } else {
            dict = new Dictionary<int, ManagedEntry>();
            _ManagedEntriesDictionary.Add( type, dict );
        }

        int hash = e.entryID.GetHashCode();
        if ( dict.ContainsKey( hash ) ) {
            dict[ hash ] = e;
        } else {
            dict.Add( hash, e );
        }

        string identifier = e.identifier;
        if ( identifier != null ) {
            hash = identifier.GetHashCode();
            if ( dict.ContainsKey( hash ) ) {
                dict[ hash ] = e;
            } else {
                dict.Add( hash, e );
            }
        }
    }
}
