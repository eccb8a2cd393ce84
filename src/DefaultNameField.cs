/*
 * Marker attribute carrying no data, allowed once on a field or property.
 */
using System;

/// <summary>
/// Forces a name to be set by default as one of our 'Global Settings'
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
public class DefaultNameField : Attribute
{
	public DefaultNameField()
	{
	}
}
