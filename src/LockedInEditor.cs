/*
 * A marker attribute with no data. It may be used several times on a class, property, field,
 * constructor or method.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field
				| AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = true)]
public class LockedInEditor : Attribute 
{
    public LockedInEditor()
	{
	}
}
