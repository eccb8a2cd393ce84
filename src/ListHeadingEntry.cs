using UnityEngine;

public partial class ListHeadingEntry
{
	// A heading is always listed: a copy of its prefab (a blank row named after the entry when it has none),
	// which Refresh fills with the header text.
	protected override Transform CreateIfValid()
	{
		GameObject row = prefab == null ? null : prefab.Get<GameObject>();
		return row != null ? Object.Instantiate(row).transform : new GameObject(displayName).transform;
	}
}
