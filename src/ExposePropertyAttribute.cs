/*
 * Marker attribute for properties; it carries no data and has no behaviour of its own.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]
public class ExposePropertyAttribute : Attribute
{
}
