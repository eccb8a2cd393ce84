using UnityEngine;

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
}
