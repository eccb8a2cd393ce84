using UnityEngine;
using System;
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
	delegate void UpdateDictionary(string name, object val);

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
	}

	/// <summary>
	/// Used to increment a numeric value
	/// </summary>
	/// <param name="key">Variable name you wish to increment.</param>
	protected void Increment(string key) {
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
	}
	public virtual void Save() {
	}
	public virtual void Load() {
	}

	/// <summary>
	/// Sets a player data property
	/// </summary>
	protected void SetProperty(string key, object value) {
		playerDataProps[key] = value;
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
