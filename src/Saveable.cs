using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// This is the Saveable base class.
/// </summary>
public abstract class Saveable : MonoBehaviour {

	/// <summary>
	/// This name of the class (used for saving, so we can distinguish it from other classes which might have the same variable names)
	/// </summary>
	private string _className;
	internal delegate void UpdateDictionary(string name, object val);

	/// <summary>
	/// The player's data properties, shared by every Saveable
	/// </summary>
	protected static Dictionary<string, object> playerDataProps = new Dictionary<string, object>();

	/// <summary>
	/// Sets the dictionary reference for save/load purposes
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="val">Value.</param>
	protected void SetDictionaryValue(string name, object val) {
		SaveDataInterface.DataEntry entry = GetDictionaryEntry(name);
		if (entry == null) {
			entry = new SaveDataInterface.DataEntry(val, Key(name));
			SaveDataInterface.SaveEntries.Add(entry);
			SaveDataInterface.SaveEntriesDictionary.Add(Key(name), entry);
		} else {
			entry.Set(val);
		}
	}

	/// <summary>
	/// The save entry set with SetDictionaryValue under this name, or null
	/// </summary>
	protected SaveDataInterface.DataEntry GetDictionaryEntry(string name) {
		SaveDataInterface.DataEntry entry;
		SaveDataInterface.SaveEntriesDictionary.TryGetValue(Key(name), out entry);
		return entry;
	}

	// the save key of a name: the class name, then the name
	private string Key(string name) {
		if (_className == null) {
			_className = GetType().ToString();
		}
		return _className + "_" + name;
	}

	// this class's save entries
	private List<SaveDataInterface.DataEntry> OwnEntries() {
		List<SaveDataInterface.DataEntry> entries = new List<SaveDataInterface.DataEntry>();
		foreach (KeyValuePair<string, SaveDataInterface.DataEntry> pair in SaveDataInterface.SaveEntriesDictionary) {
			if (pair.Key.StartsWith(Key(""))) {
				entries.Add(pair.Value);
			}
		}
		return entries;
	}

	/// <summary>
	/// Used to increment a numeric value
	/// </summary>
	/// <param name="key">Variable name you wish to increment.</param>
	protected void Increment(string key) {
		object value = GetDictionaryEntry(key).Get();
		if (value is float) {
			SetDictionaryValue(key, (float)value + 1);
		} else {
			SetDictionaryValue(key, (int)value + 1);
		}
	}

	/// <summary>
	/// Init this Saveable. Called after deserialize
	/// </summary>
	public virtual void Init() {		
	}

	/// <summary>
	/// Set (or reset to) the default values for the Saveable
	/// </summary>
	public virtual void AddDefaults() {
		foreach (SaveDataInterface.DataEntry entry in OwnEntries()) {
			entry.SetDefault();
		}
	}
	public virtual void Save() {
		foreach (SaveDataInterface.DataEntry entry in OwnEntries()) {
			entry.Save();
		}
	}
	public virtual void Load() {
		foreach (SaveDataInterface.DataEntry entry in OwnEntries()) {
			entry.Load();
		}
	}

	/// <summary>
	/// Sets a player data property
	/// </summary>
	protected void SetProperty(string key, object value) {
		playerDataProps[key] = value is Hashtable ? ((Hashtable)value).Clone() : value;
	}

	/// <summary>
	/// Saves each player data property with update (SaveDataInterface's SaveKVP), a Hashtable of ints as one string of its pairs, then their names and types
	/// </summary>
	internal static void SaveProperties(UpdateDictionary update) {
		string names = "";
		foreach (KeyValuePair<string, object> pair in playerDataProps) {
			object val = pair.Value;
			if (val is Hashtable) {
				val = "";
				foreach (DictionaryEntry item in (Hashtable)pair.Value) {
					val += item.Key + "=" + item.Value + ";";
				}
			}
			update(PropertyEntry(pair.Key, val), val);
			names += pair.Key + ":" + pair.Value.GetType() + ";";
		}
		update(PropertyEntry("", names), names);
	}

	/// <summary>
	/// Reads the saved player data properties back with update (SaveDataInterface's LoadKVP)
	/// </summary>
	internal static void LoadProperties(UpdateDictionary update) {
		foreach (string name in ((string)LoadProperty("", typeof(string), update)).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
			string[] parts = name.Split(':');
			Type type = Type.GetType(parts[1]);
			object val = LoadProperty(parts[0], type == typeof(Hashtable) ? typeof(string) : type, update);
			if (type == typeof(Hashtable)) {
				Hashtable table = new Hashtable();
				foreach (string item in ((string)val).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
					string[] pair = item.Split('=');
					table[int.Parse(pair[0])] = int.Parse(pair[1]);
				}
				val = table;
			}
			playerDataProps[parts[0]] = val;
		}
	}

	// loads a property's save entry, made with the default of its type
	private static object LoadProperty(string key, Type type, UpdateDictionary update) {
		object val = type == typeof(string) ? "" : Activator.CreateInstance(type);
		string name = PropertyEntry(key, val);
		update(name, val);
		return SaveDataInterface.SaveEntriesDictionary[name].Get();
	}

	// the name of a player data property's save entry, made with val where it is missing
	private static string PropertyEntry(string key, object val) {
		string name = "Saveable_playerDataProps_" + key;
		if (!SaveDataInterface.SaveEntriesDictionary.ContainsKey(name)) {
			SaveDataInterface.SaveEntriesDictionary.Add(name, new SaveDataInterface.DataEntry(val, name));
		}
		return name;
	}

	/// <summary>
	/// Calls methodName on every live object whose type is named targetTypeName, then the callback
	/// </summary>
	protected void MessageAll(string targetTypeName, string methodName, Action callback) {
		foreach (UnityEngine.Object target in FindObjectsOfType(typeof(MonoBehaviour))) {
			if (target.GetType().Name == targetTypeName) {
				MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke(target, null);
				}
			}
		}
		if (callback != null) {
			callback();
		}
	}
}
