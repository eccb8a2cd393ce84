using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of a skinnable piece of UI: hands each replacement to the Replaceable components below it,
/// which act on the keys matching their replacementKey.
/// </summary>
public class SkinManager : MonoBehaviour
{
	public void Replace(Dictionary<string, object> replacements)
	{
		foreach (Replaceable replaceable in GetComponentsInChildren<Replaceable>(true))
		{
			foreach (KeyValuePair<string, object> replacement in replacements)
			{
				replaceable.Replace(replacement.Key, replacement.Value);
			}
		}
	}
}
