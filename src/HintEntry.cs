/*
 * Defines a list row that shows one localized hint under the "hint" key; every hint entry yields a
 * row.
 */
#pragma warning disable 414
using System;
using UnityEngine;
#pragma warning disable 219, 414

[Serializable]
public class HintEntry : ListEntryData
{
	[DefaultNameField]
	[RequireType(typeof(LocalizedStringEntry))]
	public ManagedEntryRef hint;

	protected override Transform CreateIfValid()
	{
		return new GameObject(displayName).transform;
	}
	
	public override void Refresh(Transform t)
	{
		Util.DoReplacements(t, "hint", hint.GetData<LocalizedStringEntry>());
	}
}
#pragma warning restore 219, 414
