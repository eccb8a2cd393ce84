/*
 * Custom attributes. DefaultLocalizedString carries a fallback string, and LocalizeMe is a bare
 * marker. RequireExtension records a file extension and may be applied several times to one
 * target. RequireType stores a Type and derives from PropertyAttribute, which Unity pairs with a
 * property drawer for inspector display.
 */
using System;
using UnityEngine;
using SharpUnit;

/// <summary>
/// With no AttributeUsage given, it may go on any target, once per target, and is inherited.
/// </summary>
public class DefaultLocalizedString : System.Attribute
{
    public string defaultValue;

    public DefaultLocalizedString(string defaultValueIn)
    {
        defaultValue = defaultValueIn;
    }
}

/// <summary>
/// If a field has the [LocalizeMe] flag above it, the field is flagged for localization.
/// </summary>
public class LocalizeMe : System.Attribute
{
}

/// <summary>
/// MAKE SURE YOU CHANGE /Scripts/Testing/CodeUnitTest.cs name change if you change the name of this attribute.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Constructor | System.AttributeTargets.Method
                       | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
public class RequireExtension : System.Attribute
{
    public string extension;

    /// <summary>
    /// Requires the given file extension.
    /// </summary>
    /// <param name="extensionIn">Extension in.</param>
    public RequireExtension(string extensionIn)
    {
        // Stored exactly as passed, with no leading dot added or removed.
        extension = extensionIn;
    }                                               
}

/// <summary>
/// This allows us to specify what type a public field must be, if we want it to be casted,
/// it lets us make sure it is specifically not null if we cast it, means that
/// our prefab MUST HAVE the right component on it.
/// </summary>
public class RequireType : UnityEngine.PropertyAttribute
{
	public Type type;
	public RequireType( Type t ) {type = t; }
}
