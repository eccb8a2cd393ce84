using UnityEngine;

public partial class ListHeadingEntry
{
	// A heading is always listed: a row named after the entry, which Refresh fills with the header text.
	protected override Transform CreateIfValid()
	{
		return new GameObject(displayName).transform;
	}
}
