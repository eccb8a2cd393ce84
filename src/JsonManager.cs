/*
 * Declares the serializable entry and data classes held by the JSON data assets: localized strings
 * with one field per language, music playlists of audio clips, scenes to build, and synched build
 * links. Each data class holds an entries array, the field JsonManager.AddAsset reflects over to
 * catalog its ManagedEntry items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LocalizedStringEntry : ManagedEntry
{
    public LocalizedStringEntry()
    {}
    
    /// <summary>
    /// Sets English and displayName together, so the entry is named after its text and falls back
    /// to it in every language.
    /// </summary>
    public LocalizedStringEntry( string stringIn )
    {
        English = stringIn;
        displayName = stringIn;
    }

    // the text in MasterObject's current language, English where that is empty
    public string text
    {
        get
        {
            // The language name selects a field of that name by reflection, e.g.
            // SystemLanguage.German reads German; a language with no such field, or an empty
            // value, gives English.
            SystemLanguage language = MasterObject.language;
            string s = null;
            if ( language == SystemLanguage.Hungarian ) {
                // Hungarian reads its own field first and Hugarian when that is empty.
                s = string.IsNullOrEmpty( Hungarian ) ? Hugarian : Hungarian;
            } else {
                System.Reflection.FieldInfo f = typeof( LocalizedStringEntry ).GetField( language.ToString() );
                if ( f != null ) {
                    s = (string)f.GetValue( this );
                }
            }
            return string.IsNullOrEmpty( s ) ? English : s;
        }
    }
    
    /// <summary>
    /// English is the default name field and the fallback of text.
    /// </summary>
    [DefaultNameField]
    public string	English;
    public string	Dutch;
    public string	French;
    public string	German;
    public string	Italian;
    public string	Spanish;
    public string	Danish;
    public string	Finnish;
    public string	Norwegian;
    public string	Polish;
    public string	Swedish;
    public string	Turkish;
    public string   Thai;
    public string	Arabic;
    public string	Chinese;
    public string	Russian;
    public string	Japanese;
    public string	Hugarian;
    public string   Hungarian;
    public string	SerboCroatian;
    public string	Korean;
    public string	Indonesian;
    public string	Hebrew;
    public string	Slovak;
    public string	Czech;
    public string   Catalan;
    public string   Bulgarian;
    public string   Portuguese;
    public string   Romanian;
    public string   Ukrainian;
    public string   Greek;
    
    public string   Estonian;
    public string   Slovenian;
    public string   Icelandic;
    public string   Basque;
    public string   Afrikaans;
    public string   Belarusian;
    public string   Faroese;
    public string   Latvian;
    public string   Vietnamese;
    public string   Lithuanian;
}

[Serializable]
public class LocalizedStringData
{
	public LocalizedStringEntry[] entries = null;
}

[Serializable]
public class MusicPlaylistClip
{
    public bool loop = false;
    public bool bundle = false;

    [RequireType(typeof(AudioClip))]
    public AssetManagerRef audioClip = null;
}

[Serializable]
public class MusicPlaylistEntry : ManagedEntry
{
    public bool isDefault = false;
    public bool shuffle = false;

    public MusicPlaylistClip[] audioClips = null;
    /// <summary>
    /// Not public, so Unity serialization skips it and it starts out null.
    /// </summary>
    internal List<MusicPlaylistClip> unplayedClips = null;
}

[Serializable]
public class MusicPlaylistData
{
    public MusicPlaylistEntry[] entries = null;
}

[Serializable]
public class SceneToBuildEntry : ManagedEntry
{
    /// <summary>
    /// The scene path doubles as the entry's default name.
    /// </summary>
    [DefaultNameField]
    public string	path;
    public bool		hasLowEnd;
    public bool bundle;
    public bool bundleLowEnd;
    public bool disableLowEnd;
    public bool disableHighEnd;
}

[Serializable]
public class SceneToBuildData
{
	public SceneToBuildEntry[] entries = null;	
}

[Serializable]
public class SynchedBuildData : ManagedEntry
{
	public string twitterURL;
	public string facebookURL;
	public string	appleReviewURL;
	public string	moreGamesURL;
	public string giftURL;
	public string socialLinkURL_apple;
	public string socialLinkURL_android;
}

[Serializable]
public class SynchedBuildSettingsData
{
	public SynchedBuildData[] entries = null;
}
