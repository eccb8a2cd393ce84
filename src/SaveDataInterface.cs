/*
 * Saves and loads player data in PlayerPrefs through named DataEntry objects, kept in static
 * collections shared with Saveable. _Initialize must run first: it rebuilds those collections and
 * lets each Saveable on the given object register its defaults. A save happens on request, on
 * pause and on quit. It has each Saveable write its entries, then writes the shared player data
 * properties, then a timestamp and save counter, and flushes PlayerPrefs. A load restores the
 * counter, then the properties, then each Saveable's entries.
 */
using GameLogic;
using UnityEngine;
using System.Text;
using System;
using System.Collections.Generic;

public class SaveDataInterface : MonoBehaviour {

	/// <summary>
	/// One stored value: its PlayerPrefs name, its current value, the default it was created with,
	/// and the key index used for its last write.
	/// </summary>
	public class DataEntry {

		private object defaultData;
		private object data;
		private int encryptionKeyIndex;
		private string encryptionCheck;
		private string name;
		private bool dirty;
		 
		public DataEntry(object dataIn, string nameIn) {
			defaultData = dataIn;
			data = dataIn;
			encryptionKeyIndex = 0;
			encryptionCheck = "";
			name = nameIn;
			dirty = true;
		}

		public void SetDefault() {
			// Restores the value passed to the constructor and marks the entry dirty; nothing is
			// written until Save.
			Set (defaultData);
		}

		public object Get() {
			return data;
		}

		public void Set(object o) {
			Set ( o, true );
		}
		public void Set(object t, bool setDirty) {
			data = t;
			if(setDirty)
			{
				dirty = true;
			}
		}
		public void SaveEncryption(object o) {
			data = o;
			Save ();
		}
		public void Save() {
			Debug.Log ("~~~ SAVING ~~~ "+name);

			// The write is chosen by the current value's type. An int, float, string, bool or
			// DateTime goes through the matching MD5 transform with the entry's name, a DateTime
			// as its round-trip "o" text. Values of other types are not written, but they still
			// advance the key index.
			Type objectType = data.GetType ();
			if (objectType == typeof(int)) {
				// Each save moves to the next key index, wrapping at MD5.passwords.Length; with
				// three passwords, a new entry's sequence is 1, 2, 0, 1.
				encryptionKeyIndex = (encryptionKeyIndex+1)%MD5.passwords.Length;
				PlayerPrefs.SetInt (name, MD5.TransformValueInt ((int)data, encryptionKeyIndex, name) );
			} else if (objectType == typeof(float)) {
				encryptionKeyIndex = (encryptionKeyIndex+1)%MD5.passwords.Length;
				PlayerPrefs.SetFloat (name, MD5.TransformValueFloat ((float)data, encryptionKeyIndex, name) );
			} else if (objectType == typeof(string)) {
				encryptionKeyIndex = (encryptionKeyIndex+1)%MD5.passwords.Length;
				PlayerPrefs.SetString (name, MD5.TransformValueString ((string)data, encryptionKeyIndex, name) );
			} else if (objectType == typeof(bool)) {
				encryptionKeyIndex = (encryptionKeyIndex+1)%MD5.passwords.Length;
				PlayerPrefs.SetInt (name, MD5.TransformValueBool ((bool)data, encryptionKeyIndex, name) );
			} else if (objectType == typeof(System.DateTime)) {
				encryptionKeyIndex = (encryptionKeyIndex+1)%MD5.passwords.Length;
				PlayerPrefs.SetString (name, MD5.TransformValueString (((System.DateTime)data).ToString("o"), encryptionKeyIndex, name) );
			} else  {
				encryptionKeyIndex = (encryptionKeyIndex+1)%MD5.passwords.Length;
				Debug.LogWarning("AAAA");
			}
			// The check string is recomputed only for int values; for other types the last one,
			// empty at first, is written again.
			if (data is int) {
				encryptionCheck = EncryptionMD5.Transform ((int)data);
			}
			PlayerPrefs.SetString (name+"check", encryptionCheck);
			// The key index is stored beside the value so Load can reverse the transform with the
			// same index.
			PlayerPrefs.SetInt (name+"key", encryptionKeyIndex);
		}
		public void Load() {
			// With no stored value, the current value is kept.
			if (!PlayerPrefs.HasKey (name)) {
				return;
			}
			int keyIndex = PlayerPrefs.GetInt (name+"key");
			// The type comes from the default, not the current value, so a value set with another
			// type still loads as the default's type.
			Type objectType = defaultData.GetType ();
			if(objectType == typeof(int)) {
				data = MD5.ReverseTransformValueInt (PlayerPrefs.GetInt (name), keyIndex, name);
			}
			else if (objectType == typeof(float)) {
				data = MD5.ReverseTransformValueFloat (PlayerPrefs.GetFloat (name), keyIndex, name);
			}
			else if (objectType == typeof(string)) {
				data = MD5.ReverseTransformValueString (PlayerPrefs.GetString (name), keyIndex, name);
			}
			else if (objectType == typeof(bool)) {
				data = MD5.ReverseTransformValueBool (PlayerPrefs.GetInt (name), keyIndex, name);
			}
			else if (objectType == typeof(System.DateTime)) {
				string str = MD5.ReverseTransformValueString (PlayerPrefs.GetString (name), keyIndex, name);
				data = System.DateTime.Parse (str, null, System.Globalization.DateTimeStyles.RoundtripKind);
			}
			else {
				Debug.LogWarning("BBBB");
				// Unsupported types load as the int 0.
				data = 0;
			}
		}
	}

  // keys
	public const string TIMESTAMP_IDENTIFIER = "SaveDataInterface_timestamp";
	public const string SAVECOUNT_IDENTIFIER = "SaveDataInterface_savecount";
  
  // main entries
  public static List<DataEntry> SaveEntries;
  public static Dictionary<string, DataEntry> SaveEntriesDictionary;

  	// classes that implement the save interface
  	static List<Saveable> SaveableList;

	protected int savecount = 0;

  	/// <summary>
  	/// Uses the SaveDataInterface found in the scene; if there is none, the cast gives null and the
  	/// call throws a null reference.
  	/// </summary>
  	public static void Initialize(GameObject o, bool deleteSaveData){
  		((SaveDataInterface)FindObjectOfType (typeof(SaveDataInterface)))._Initialize (o, deleteSaveData);
    }
  	protected virtual void _Initialize(GameObject o, bool deleteSaveData){

		DialogManager.Initialize();

		if( deleteSaveData ) {
			GlobalVariables.highscore = 0;
			GlobalVariables.currentLabel = "";
			GlobalVariables.highscoreLabel = "";
			// DeleteAll erases every PlayerPrefs key, including the timestamp and the save
			// counter.
			PlayerPrefs.DeleteAll();

			Debug.LogError("Save data reset to: 0");
		}

		// Any exception from the lookup is swallowed so initialization continues.
		try {
			GameObject gameManager = GameObject.FindGameObjectWithTag ("GameController");
			if (gameManager != null) {
				GameManager.messages.Add ("SaveDataInterface Game Manager Static Reference Established");
			}
		} catch {
		}

		// Fresh collections replace any from an earlier call, which drops entries registered
		// before.
		SaveEntries = new List<DataEntry> ();
		SaveEntriesDictionary = new Dictionary<string, DataEntry> ();
		// Only Saveable components on the passed object take part; each gets Init and then
		// AddDefaults.
		SaveableList = new List<Saveable> (o.GetComponents<Saveable> ());
		foreach (Saveable saveable in SaveableList) {
			saveable.Init ();
			saveable.AddDefaults ();
		}
	}

	private void OnApplicationPause(bool paused) {
		// Saves when the app is paused, not when it resumes.
		if (paused) {
			_Save ();
		}
	}

	private void OnApplicationQuit() {
		_Save ();
	}

	public static void Save() {
		((SaveDataInterface)FindObjectOfType (typeof(SaveDataInterface)))._Save ();
	}

	protected virtual void _Save() {
		// update save count
		savecount++;

		// loop through all the saveable objects and save all their variables
		if (SaveableList != null) {
			foreach (Saveable saveable in SaveableList) {
				saveable.Save ();
			}
			Saveable.SaveProperties (SaveKVP);
		}

		// update timestamp
		PlayerPrefs.SetString (TIMESTAMP_IDENTIFIER, System.DateTime.UtcNow.ToString ());
		PlayerPrefs.SetInt (SAVECOUNT_IDENTIFIER, savecount);
		// Flushes the changed PlayerPrefs to disk.
		PlayerPrefs.Save ();
	}

	private static void SaveKVP(string key, object value) {
		// The indexer throws for an unknown key; SaveProperties creates each entry through
		// PropertyEntry before calling this.
		DataEntry dataEntry = SaveEntriesDictionary [key];
		dataEntry.Set (value);
		dataEntry.Save ();
		SaveEntries.Add (dataEntry);
	}

	public static void Load() {
		((SaveDataInterface)FindObjectOfType (typeof(SaveDataInterface)))._Load ();
	}

	protected virtual void _LoadInternal() {
		// grab timestamp and saved games
		if (PlayerPrefs.HasKey (TIMESTAMP_IDENTIFIER)) {
			Debug.LogWarning ("Last played: " + PlayerPrefs.GetString (TIMESTAMP_IDENTIFIER));
		}
		if (PlayerPrefs.HasKey (SAVECOUNT_IDENTIFIER)) {
			savecount = PlayerPrefs.GetInt (SAVECOUNT_IDENTIFIER);
		}
	}

	protected virtual void _Load() {
		_LoadInternal ();

		// loop through all the saveable objects and load all their variables
		if (SaveableList != null) {
			// Properties are loaded before the Saveables, so their Load calls see the restored
			// values.
			Saveable.LoadProperties (LoadKVP);
			foreach (Saveable saveable in SaveableList) {
				saveable.Load ();
			}
		}
	}

	private static void LoadKVP(string key, object value) {
		// Unknown keys are ignored. The value argument is only logged, because the entry reloads
		// itself from PlayerPrefs.
		if(SaveEntriesDictionary.ContainsKey(key))
		{
			DataEntry dataEntry = SaveEntriesDictionary [key];
			Debug.Log ("### LOAD AS VALUE : "+value+" "+key);
			dataEntry.Load ();
		}
	}



  	public static void Set (string key, object value) {
    	// Unknown keys are ignored, and a known one is only marked dirty, not written, until the
    	// next save.
    	if (SaveEntriesDictionary.ContainsKey (key)) {
    	  SaveEntriesDictionary [key].Set (value);
    	}
  	}
}
