/*
 * Defines ScriptableObject wrappers that each pair a hidden path with one serialized data object,
 * a by-path reference to such assets, and JsonManager, a static registry that loads every asset
 * under the Resources "Json" folder once. Loading stores each asset in a dictionary keyed by its
 * type name plus asset name. It then reflects over the asset's public "data" field and that
 * object's "entries" field to index every ManagedEntry by type and by the hashes of its entryID
 * and identifier. GetData and GetEntry call Load first, so lookups work without an explicit load.
 * Clear drops the asset list and lets the next lookup load again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for assets that hold a list of other Unity objects; JsonFolder and MUIAtlasFolder derive
/// from it.
/// </summary>
public class FolderReferencer : ScriptableObject
{
	public List<UnityEngine.Object> dataList;
}

[Serializable]
public class AnalyticsSettingsDataWrapper : ScriptableObject
{
    /// <summary>
    /// The path is hidden in the Inspector; every wrapper below repeats this shape of a hidden path
    /// plus one data object of its own type.
    /// </summary>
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

/// <summary>
/// Refers to a data asset by path, but only the file name without extension is used for lookup, so
/// the asset is found by name and type, not by folder.
/// </summary>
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

    /// <summary>
    /// Builds a new reference with an empty path on each call, so a caller changing it affects no
    /// other user.
    /// </summary>
    public static RemoteSyncFolderRef none
    {
        get { return new RemoteSyncFolderRef( "" ); }
    }

    // the loaded data asset of type T named like the file at path
    public T GetData<T>() where T : UnityEngine.Object
    {
        // Example: path "Assets/Json/RemoteSync/Weapons.json" gives "Weapons", and JsonManager
        // then looks up the key typeof(T) name followed by "Weapons".
        return JsonManager.GetData<T>( System.IO.Path.GetFileNameWithoutExtension( path ) );
    }
}

public class JsonFolder : FolderReferencer
{
	public const string JSON_ROOT_FOLDER = "Assets/Json";
    /// <summary>
    /// Both sync folders lie under JSON_ROOT_FOLDER.
    /// </summary>
    public const string REMOTE_SYNC_FOLDER = "Assets/Json/RemoteSync";
    public const string NON_SYNC_FOLDER = "Assets/Json/NonSync";
}

public class RemoteSyncVersion : ScriptableObject
{
    /// <summary>
    /// JsonManager.Load fills this from the Resources asset JsonConfig_RemoteSyncVersion only while
    /// it is null; it stays null when Resources.Load finds no such asset.
    /// </summary>
    public static RemoteSyncVersion instance = null;

    public int svnRevision;
    public double oaDate;
}

public class JsonManager
{
    /// <summary>
    /// Every asset passed to AddAsset, in the order added; null before the first Load and after
    /// Clear.
    /// </summary>
    public static List<UnityEngine.Object> RemoteSyncData;

    /// <summary>
    /// Guards Load so the Resources scan runs once until Clear resets it.
    /// </summary>
    private static bool isLoaded = false;
    public static void Load() {
        if (isLoaded) {
            return;
        }
        // Set before the scan, so any Load call made while assets are being added returns at once
        // instead of scanning again.
        isLoaded = true;

        RemoteSyncData = new List<UnityEngine.Object>();

        if ( RemoteSyncVersion.instance == null ) {
            RemoteSyncVersion.instance = Resources.Load<RemoteSyncVersion>( "JsonConfig_RemoteSyncVersion" );
        }

        // Both dictionaries are replaced on each load, so lookups never see assets or entries from
        // before a Clear.
        _JsonData = new Dictionary<string, object>();
        _ManagedEntriesDictionary = new Dictionary<Type, Dictionary<int, ManagedEntry>>();

        foreach ( UnityEngine.Object asset in Resources.LoadAll( "Json" ) ) {
            AddAsset( asset );
        }
    }

    // keeps a data asset and catalogs the ManagedEntry items of its data.entries
    public static void AddAsset( UnityEngine.Object asset ) {
        // AddAsset needs Load to have run first, because RemoteSyncData and _JsonData are null
        // until then.
        RemoteSyncData.Add( asset );
        PutJsonAssetInDictionary( asset );

        // GetField finds only a public field named exactly "data", as the wrapper classes declare;
        // an asset without one, with null data, or with no "entries" field is still stored but
        // catalogs nothing.
        System.Reflection.FieldInfo dataField = asset.GetType().GetField( "data" );
        object data = dataField == null ? null : dataField.GetValue( asset );
        System.Reflection.FieldInfo entriesField = data == null ? null : data.GetType().GetField( "entries" );
        // entries may be any IEnumerable, such as the arrays in the data classes; items that are
        // not ManagedEntry are skipped.
        System.Collections.IEnumerable entries = entriesField == null ? null : entriesField.GetValue( data ) as System.Collections.IEnumerable;
        if ( entries != null ) {
            foreach ( object e in entries ) {
                if ( e is ManagedEntry ) {
                    // Entries are filed under their runtime type, not the array's element type,
                    // which is why GetEntry matches types with IsAssignableFrom.
                    CatalogEntry( e.GetType(), (ManagedEntry)e );
                }
            }
        }
    }

    public static void Clear() {
        // Works when nothing is loaded, since the null check skips the list.
        if ( RemoteSyncData != null ) {
            RemoteSyncData.Clear();
            RemoteSyncData = null;
        }

        // The next GetData or GetEntry call reloads everything from Resources.
        isLoaded = false;
    }

    internal static void PutJsonAssetInDictionary( UnityEngine.Object asset ) {
        // Example: a BundleListWrapper asset named "Main" is stored under "BundleListWrapperMain";
        // a later asset with the same type and name replaces the earlier one.
        _JsonData[ asset.GetType().ToString() + asset.name ] = asset;
    }

    // the loaded data asset of type T with this name, or null
    public static T GetData<T>( string name ) where T : UnityEngine.Object {
        Load();
        object asset;
        // TryGetValue leaves asset null when the key is missing, and the as cast also yields null
        // when the stored object is not a T.
        _JsonData.TryGetValue( typeof( T ).ToString() + name, out asset );
        return asset as T;
    }

    private static Dictionary<string, object> _JsonData;

    /// <summary>
    /// Maps each concrete entry type to one table holding the entry under the hash of its entryID
    /// and, when present, also under the hash of its identifier.
    /// </summary>
    public static Dictionary<Type, Dictionary<int, ManagedEntry>> _ManagedEntriesDictionary;

    // the entry with this id among the catalogued entries of type t or of a type derived from it
    public static ManagedEntry GetEntry( Type t, int id ) {
        Load();
        // Walks every catalogued type; when several types assignable to t hold the key, the one
        // the dictionary enumerates first wins.
        foreach ( KeyValuePair<Type, Dictionary<int, ManagedEntry>> pair in _ManagedEntriesDictionary ) {
            ManagedEntry e;
            // For an int, GetHashCode returns the value itself, so the id is compared directly
            // with the stored hashes.
            if ( t.IsAssignableFrom( pair.Key ) && pair.Value.TryGetValue( id.GetHashCode(), out e ) ) {
                return e;
            }
        }
        return null;
    }

    public static T GetEntry<T>( int id ) where T : ManagedEntry {
        return GetEntry( typeof( T ), id ) as T;
    }

    // the entry whose identifier (display name) is this
    public static T GetEntry<T>( string identifier ) where T : ManagedEntry {
        // The identifier's string hash stands in for the id, matching the identifier key
        // _CatalogEntry stores; a null identifier throws at GetHashCode.
        return GetEntry( typeof( T ), identifier.GetHashCode() ) as T;
    }

    public static void CatalogEntry( Type type, ManagedEntry e ) {
        // Entry point that AddAsset calls for each ManagedEntry it finds.
        _CatalogEntry( type, e ); ;
    }

    /// <summary>
    /// Needs Load to have created _ManagedEntriesDictionary; the table for a type is made on its
    /// first entry.
    /// </summary>
    private static void _CatalogEntry( Type type, ManagedEntry e ) {
        Dictionary<int, ManagedEntry> dict;
        if ( _ManagedEntriesDictionary.ContainsKey( type ) ) {
            dict = _ManagedEntriesDictionary[ type ];
        } else {
            dict = new Dictionary<int, ManagedEntry>();
            _ManagedEntriesDictionary.Add( type, dict );
        }

        // A later entry with the same entryID hash overwrites the earlier one in this type's
        // table.
        int hash = e.entryID.GetHashCode();
        if ( dict.ContainsKey( hash ) ) {
            dict[ hash ] = e;
        } else {
            dict.Add( hash, e );
        }

        string identifier = e.identifier;
        // Entries without an identifier can be found only through their entryID.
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
