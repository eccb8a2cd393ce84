/*
 * An abstract base type with no members, so subclasses define all of its behaviour.
 */
using UnityEngine;


public abstract class TrackableSource
{
}
