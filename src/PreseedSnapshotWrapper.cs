/*
 * Wraps one PreseedSnapshot in a ScriptableObject so it can be saved as an asset.
 */
using UnityEngine;

[System.Serializable]
public class PreseedSnapshotWrapper : ScriptableObject
{
    public PreseedSnapshot snapshot;

}
