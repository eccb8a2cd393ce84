/*
 * Holds a board manufacturer's logo and the link that its logo button opens.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414
[Serializable]
public class ManufacturerEntry : ManagedEntry
{
	[RequireType(typeof(Texture2D))]	
	public AssetManagerRef logo;
	public string urlLink;
}
#pragma warning restore 219, 414
